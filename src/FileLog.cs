using System;
using System.IO;

namespace EhmUpdateReplacer
{
  /// <summary>
  /// The main log: appends each message to a file as one line, after the date and time.
  /// </summary>
  public class FileLog : ILog
  {
    private readonly string _path;

    public FileLog( string path )
    {
      _path = path;
    }

    public void LogError( string error )
    {
      File.AppendAllText( _path, DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" ) + " " + error + Environment.NewLine );
    }
  }
}
