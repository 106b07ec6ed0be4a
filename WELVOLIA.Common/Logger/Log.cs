/*
 * Each public static method writes one line through Write to Console.Error. GetLogger returns one
 * shared instance, but all writing goes through the static members.
 */
using System;

namespace Bralavia.Logger
{
  /// <summary>
  /// Writes log lines to standard error.
  /// </summary>
  public class Log
  {
    public enum Type
    {
      Message,
      Error,
      Exception
    }

    private static readonly Log m_logger = new Log();

    public static Log GetLogger()
    {
      return m_logger;
    }

    public static void Message(String Message)
    {
      Write(Type.Message, Message);
    }

    public static void Error(String Message)
    {
      Write(Type.Error, Message);
    }

    public static void Exception(Exception Ex)
    {
      Write(Type.Exception, Ex.ToString());
    }

    private static void Write(Type LogType, String Message)
    {
      // Each line is the local time to the millisecond, then the type name in brackets, then the
      // message.
      Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + LogType + "] " + Message);
    }
  }
}
