/*
 * Stores settings as UTF-8 text files of key=value lines in the application data folder, using a
 * default file name when none is given. Saving overwrites the file and turns each value into text.
 * Loading clears the caller's list and refills it with string values, so callers must convert
 * types themselves. The constructors are private, so callers use the static methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace sqldbmon
{
  internal class UIPersistence : IDisposable
  {
    #region IDisposable Members

    private UIPersistence(UIPersistence p)
    {
    }
    private UIPersistence()
    {
    }

    private void ReleaseResources()
    {
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    public static bool SaveSettings(List<KeyValuePair<string, object>> values)
    {
      // create file
      StreamWriter sw = new StreamWriter(string.Format("{0}/{1}", AppDataDir.AppDataFolder(), m_DefaultStorageFileName), false, UTF8Encoding.UTF8);

      return SaveToStream(sw, values);
    }
    public static bool SaveSettings(List<KeyValuePair<string, object>> values, string fileName)
    {
      // create file
      StreamWriter sw = new StreamWriter(string.Format("{0}/{1}", AppDataDir.AppDataFolder(), fileName), false, UTF8Encoding.UTF8);

      return SaveToStream(sw, values);
    }


    public static bool LoadSettings(List<KeyValuePair<string, object>> values, string fileName)
    {
      StreamReader sr = OpenPersistenceStreamForReading(fileName);

      return LoadFromStream(sr, values);
    }
    public static bool LoadSettings(List<KeyValuePair<string, object>> values)
    {
      StreamReader sr = OpenPersistenceStreamForReading(m_DefaultStorageFileName);

      return LoadFromStream(sr, values);
    }


    private static bool SaveToStream(StreamWriter pw, List<KeyValuePair<string, object>> values)
    {    
      if (pw != null)
      {
        try
        {
          for (int i = 0; i < values.Count; ++i)
          {
            KeyValuePair<string, object> p = values[i];
            // Each pair becomes one line: key "Left" with value 120 is written as "Left=120".
            // Value must not be null.
            pw.WriteLine(string.Format("{0}={1}", p.Key, p.Value.ToString()));
          }
        }
        finally
        {
          // Closing in finally flushes the writer and releases the file even when a write throws.
          pw.Close();
        }

        return true;
      }
      return false;
    }

    private static bool LoadFromStream(StreamReader pr, List<KeyValuePair<string, object>> values)
    {
      // The list is cleared first, so a missing or unreadable file leaves it empty and the method
      // returns false.
      values.Clear();

      if (pr != null)
      {
        string val = pr.ReadLine();
        // Reading stops at end of file or at the first empty line, and any lines after an empty
        // one are ignored.
        while(!string.IsNullOrEmpty(val))
        {
          int idx = val.IndexOf('=');
          if (idx != -1)
          {
            // The split is at the first '=', so "Size=10=20" gives key "Size" and value "10=20".
            // Lines without '=' are skipped.
            ++idx;
            string key = val.Substring(0, idx-1);
            string v = val.Substring(idx);
            KeyValuePair<string, object> p = new KeyValuePair<string, object>(key,v);
            values.Add(p);
          }
          val = pr.ReadLine();
        }
        pr.Close();
        return true;
      }

      return false;
    }

    private static StreamWriter OpenDefaultPersistenceStreamForWriting()
    {
      // create file
      return new StreamWriter(string.Format("{0}/{1}", AppDataDir.AppDataFolder(), m_DefaultStorageFileName), false, UTF8Encoding.UTF8);      
    }

    private static StreamReader OpenDefaultPersistenceStreamForReading()
    {
      return OpenPersistenceStreamForReading(m_DefaultStorageFileName);
    }

    public static StreamWriter OpenPersistenceStreamForWriting(string fileName)
    {
      return new StreamWriter(string.Format("{0}/{1}", AppDataDir.AppDataFolder(), fileName), false, UTF8Encoding.UTF8);     
    }

    public static StreamReader OpenPersistenceStreamForReading(string fileName)
    {
      string fName = string.Format("{0}/{1}", AppDataDir.AppDataFolder(), fileName);
      // A missing file gives null instead of an exception, and the load methods turn that into
      // false.
      if (!File.Exists(fName))
      {
        return null;
      }
      StreamReader rdr = null;

      try
      {
        rdr = new StreamReader(fName, UTF8Encoding.UTF8);
      }
      catch(IOException)
      {
        return null;
      }

      return rdr;
    }
    

    static string m_DefaultStorageFileName = "ui_settings.smn";
  }
}
