/*
 * Decides whether the installed update service may be replaced, then replaces it.
 * CheckPrerequisites checks in turn that the install folder exists, that it holds
 * ehmUpdateService.exe and that the file's version parses and lies in the range below. It logs and
 * stops at the first failure. TryToDoUpdate then copies the new file over the path that the check
 * recorded.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace EhmUpdateReplacer.ReplacerLogic
{
  /// <summary>
  /// Checks the installation folder and replaces its ehmUpdateService.exe with the new one.
  /// </summary>
  public class Replacer : IReplacer
  {
    private const string ServiceFileName = "ehmUpdateService.exe";
    private static readonly Version _lowestVersion = new Version( 7, 9, 0, 0 );
    private static readonly Version _highestVersion = new Version( 7, 9, 1, 3706 );
    private readonly string _installFolder;
    private readonly string _newServiceFile;

    public Replacer( string installFolder, string newServiceFile )
    {
      _installFolder = installFolder;
      _newServiceFile = newServiceFile;
    }

    public CheckPrerequisitesResult CheckPrerequisites( ILog log )
    {
      var result = new CheckPrerequisitesResult();
      if( !Directory.Exists( _installFolder ) )
        return Fail( result, ECheckPrerequisitesResult.CannotLocateHandyman, "Cannot locate the installed application: the folder '" + _installFolder + "' does not exist.", log );
      string serviceFile = Path.Combine( _installFolder, ServiceFileName );
      if( !File.Exists( serviceFile ) )
        return Fail( result, ECheckPrerequisitesResult.NotMainSetup, "'" + serviceFile + "' is missing: this is not the main setup.", log );
      // The path is recorded as soon as the file is found, so a result that later fails on its
      // version still carries it.
      result.ServiceFilePath = serviceFile;
      string fileVersion = FileVersionInfo.GetVersionInfo( serviceFile ).FileVersion;
      Version version;
      // A file with no version resource gives no parseable FileVersion and ends here rather than
      // in the range checks.
      if( !Version.TryParse( fileVersion, out version ) )
        return Fail( result, ECheckPrerequisitesResult.FailedToGetVersionNumber, "Failed to get the version number of '" + serviceFile + "': '" + fileVersion + "'.", log );
      if( version < _lowestVersion )
        return Fail( result, ECheckPrerequisitesResult.NotCorrectBuildNumberLower, "Version " + version + " is older than " + _lowestVersion + ".", log );
      if( version > _highestVersion )
        return Fail( result, ECheckPrerequisitesResult.NotCorrectBuildNumberHigher, "Version " + version + " is newer than " + _highestVersion + ".", log );
      result.Result = ECheckPrerequisitesResult.Success;
      return result;
    }

    public bool TryToDoUpdate( CheckPrerequisitesResult prerequisitesResult, ILog log )
    {
      // Overwrites the installed file. Any exception, such as a missing new file or a
      // ServiceFilePath left unset by an early failed check, is logged by its message and reported
      // as false.
      try
      {
        File.Copy( _newServiceFile, prerequisitesResult.ServiceFilePath, true );
        return true;
      }
      catch( Exception ex )
      {
        log.LogError( ex.Message );
        return false;
      }
    }

    /// <summary>
    /// Logs the message and stamps the failure on the same result object, so each check can return
    /// in one statement.
    /// </summary>
    private static CheckPrerequisitesResult Fail( CheckPrerequisitesResult result, ECheckPrerequisitesResult failure, string message, ILog log )
    {
      log.LogError( message );
      result.Result = failure;
      return result;
    }
  }
}
