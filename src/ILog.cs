/*
 * Declares a sink that receives error messages as plain strings.
 */
namespace EhmUpdateReplacer
{
  public interface ILog
  {
    void LogError( string error );
  }
}
