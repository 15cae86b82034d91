/*
 * Swaps a control's cursor for the wait cursor while an instance lives and puts the saved cursor
 * back on Dispose, so it fits a using block around slow work.
 */
using System;
using System.Windows.Forms;

namespace sqldbmon
{
  /// <summary> Hourglass cursor control.  </summary>
  public class Hourglass : IDisposable
	{
    #region IDisposable Members

    public Hourglass(Control ctrl)
    {
      m_Ctrl = ctrl;
      // Saved before the change so Dispose can restore it; ctrl must not be null.
      m_OldCursor = ctrl.Cursor;
      ctrl.Cursor = Cursors.WaitCursor;
    }

    private void RestoreCursor()
    {
      m_Ctrl.Cursor = m_OldCursor;		
      m_Ctrl = null;
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        m_Ctrl.Cursor = m_OldCursor;		
        m_Ctrl = null;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    private Control m_Ctrl;
    private Cursor m_OldCursor;
  }
}
