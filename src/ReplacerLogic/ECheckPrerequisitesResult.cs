/*
 * Lists prerequisite-check outcomes; NotChecked, the first member, is the enum's default value.
 */
namespace EhmUpdateReplacer.ReplacerLogic
{
  public enum ECheckPrerequisitesResult
  {
    NotChecked,
    Success,
    CannotLocateHandyman,
    NotMainSetup,
    FailedToGetVersionNumber,
    NotCorrectBuildNumberLower,
    NotCorrectBuildNumberHigher,
  }
}
