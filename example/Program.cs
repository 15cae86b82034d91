using System;
using sqldbmon;

namespace example
{
  /// <summary>
  /// Does the host program's part: "about" shows the About dialog, "feedback yes|no" shows the
  /// feedback dialog starting from that choice and prints what came back.
  /// </summary>
  internal static class Program
  {
    [STAThread]
    private static unsafe int Main(string[] args)
    {
      if (args.Length == 1 && args[0] == "about")
      {
        AboutDlg.ShowAboutDialog(null);
        return 0;
      }
      if (args.Length == 2 && args[0] == "feedback" && (args[1] == "yes" || args[1] == "no"))
      {
        bool optIn = args[1] == "yes";
        bool ok = UserExperienceDlg.ShowUserExperienceDlg(null, &optIn);
        Console.WriteLine("OK pressed: {0}; opt-in: {1}", ok ? "yes" : "no", optIn ? "yes" : "no");
        return 0;
      }
      Console.WriteLine("usage: example.exe about | example.exe feedback yes|no");
      return 1;
    }
  }
}
