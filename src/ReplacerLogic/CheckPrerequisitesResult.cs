namespace EhmUpdateReplacer.ReplacerLogic
{
  /// <summary>
  /// What CheckPrerequisites found, handed on to TryToDoUpdate.
  /// </summary>
  public class CheckPrerequisitesResult
  {
    public ECheckPrerequisitesResult Result { get; set; }

    /// <summary>
    /// The installed ehmUpdateService.exe that TryToDoUpdate replaces; set when the check found it.
    /// </summary>
    public string ServiceFilePath { get; set; }
  }
}
