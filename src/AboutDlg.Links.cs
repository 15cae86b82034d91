/*
 * Passes a fixed web address to Process.Start when the About dialog's link label is clicked.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace sqldbmon
{
  public partial class AboutDlg
  {
    private void lblShowCpol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.codeproject.com/info/cpol10.aspx");
    }
  }
}
