/*
 * Appends timestamped exception details or plain text to one log file, through a single lazily
 * created shared instance whose constructor first makes sure that file exists.
 */
using System;
using System.IO;

namespace AutoFarmXu.App.ExceptionHelper
{
  internal class LogExceptoin
  {
    private static LogExceptoin instance;
    private static object lockthread = new object();
    public static string filelog = "Data/exception.txt";

    private LogExceptoin()
    {
      if (File.Exists(filelog))
        return;
      // Closing the created stream releases the file handle so later appends can open the file;
      // the Data folder must already exist.
      File.Create(filelog).Close();
    }

    public static LogExceptoin Instance
    {
      get
      {
        lock (lockthread)
        {
          if (instance == null)
            instance = new LogExceptoin();
        }
        return instance;
      }
    }

    public void Log(Exception ex)
    {
      File.AppendAllText(filelog, string.Format("\r\n{0}: {1} - {2}", DateTime.Now, ex.Message, ex.StackTrace));
    }

    public void Log(string content)
    {
      File.AppendAllText(filelog, string.Format("\r\n{0}: {1}", DateTime.Now, content));
    }
  }
}
