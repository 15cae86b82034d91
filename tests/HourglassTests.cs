/*
 * Checks that Hourglass shows the wait cursor for the life of a using block and puts back the
 * previous cursor on dispose.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sqldbmon.Tests
{
  public class HourglassTests
  {
    [Fact]
    public void ShowsWaitCursorInsideUsingAndRestoresItAfter()
    {
      using (Control control = new Control())
      {
        // Hand is set first so that a restored cursor can be told apart from the default one.
        control.Cursor = Cursors.Hand;
        using (new Hourglass(control))
        {
          Assert.Same(Cursors.WaitCursor, control.Cursor);
        }
        Assert.Same(Cursors.Hand, control.Cursor);
      }
    }
  }
}
