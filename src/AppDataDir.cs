using System;
using System.IO;

namespace sqldbmon
{
  internal static class AppDataDir
  {
    /// <summary>
    /// The program's own folder under the user's application data folder, created when missing.
    /// </summary>
    public static string AppDataFolder()
    {
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "sqldbmon");
      Directory.CreateDirectory(folder);
      return folder;
    }
  }
}
