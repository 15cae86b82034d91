/*
 * Round-trips settings through UIPersistence in the program's application data folder and pins
 * down the loader's line rules. One test saves to both the default file and a named file, then
 * reads each back. The other writes raw text through the writer stream and checks what the loader
 * keeps.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace sqldbmon.Tests
{
  public class UIPersistenceTests
  {
    /// <summary>
    /// AppDataFolder creates the folder if it is missing, so every file written below has somewhere
    /// to go.
    /// </summary>
    private static readonly string m_Folder = AppDataDir.AppDataFolder();

    [Fact]
    public void SavedSettingsLoadBackFromDefaultAndNamedFile()
    {
      string defaultFile = Path.Combine(m_Folder, "ui_settings.smn");
      // Any existing default file is kept so that finally can restore it; null means there was
      // none, so the file is deleted instead.
      byte[] before = File.Exists(defaultFile) ? File.ReadAllBytes(defaultFile) : null;
      string named = "sqldbmon_tests_named.smn";
      var values = new List<KeyValuePair<string, object>>
      {
        new KeyValuePair<string, object>("width", 640),
        new KeyValuePair<string, object>("title", "Über"),
      };
      try
      {
        Assert.True(UIPersistence.SaveSettings(values));
        Assert.True(UIPersistence.SaveSettings(values, named));

        var fromDefault = new List<KeyValuePair<string, object>>();
        var fromNamed = new List<KeyValuePair<string, object>>();
        Assert.True(UIPersistence.LoadSettings(fromDefault));
        Assert.True(UIPersistence.LoadSettings(fromNamed, named));

        // Values load back as strings, so the int 640 returns as "640"; "Über" checks that
        // non-ASCII text survives the round trip.
        var expected = new[]
        {
          new KeyValuePair<string, object>("width", "640"),
          new KeyValuePair<string, object>("title", "Über"),
        };
        Assert.Equal(expected, fromDefault);
        Assert.Equal(expected, fromNamed);
      }
      finally
      {
        if (before == null)
        {
          File.Delete(defaultFile);
        }
        else
        {
          File.WriteAllBytes(defaultFile, before);
        }
        File.Delete(Path.Combine(m_Folder, named));
      }
    }

    [Fact]
    public void LoaderSplitsAtFirstEqualsSkipsLinesWithoutItAndStopsAtEmptyLine()
    {
      string name = "sqldbmon_tests_rules.smn";
      try
      {
        using (StreamWriter w = UIPersistence.OpenPersistenceStreamForWriting(name))
        {
          // Traced: "a=b=c" splits at the first '=' into "a" and "b=c"; the line with no '=' is
          // skipped; "k=" gives an empty value; the empty line ends loading, so "after=empty" is
          // never read.
          w.Write("a=b=c\nno equals sign\nk=\n\nafter=empty\n");
        }
        // The preloaded "old" pair shows that LoadSettings clears the list before filling it.
        var values = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("old", "x") };
        Assert.True(UIPersistence.LoadSettings(values, name));
        Assert.Equal(new[]
        {
          new KeyValuePair<string, object>("a", "b=c"),
          new KeyValuePair<string, object>("k", ""),
        }, values);

        File.Delete(Path.Combine(m_Folder, name));
        // With the file gone, loading returns false and still leaves the list empty.
        Assert.False(UIPersistence.LoadSettings(values, name));
        Assert.Empty(values);
      }
      finally
      {
        File.Delete(Path.Combine(m_Folder, name));
      }
    }
  }
}
