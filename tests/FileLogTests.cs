/*
 * Checks that FileLog adds one line per message, the text following a space after the timestamp,
 * starting from the empty file GetTempFileName creates.
 */
using System.IO;
using Xunit;

namespace EhmUpdateReplacer.Tests
{
  public class FileLogTests
  {
    [Fact]
    public void LogErrorAppendsEachMessageAsOneLine()
    {
      string path = Path.GetTempFileName();
      var log = new FileLog( path );
      log.LogError( "first" );
      log.LogError( "second" );
      string[] lines = File.ReadAllLines( path );
      Assert.Equal( 2, lines.Length );
      Assert.EndsWith( " first", lines[0] );
      Assert.EndsWith( " second", lines[1] );
    }
  }
}
