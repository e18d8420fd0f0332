/*
 * Declares the check-then-update pair; the wizard feeds the check's result into TryToDoUpdate.
 */
namespace EhmUpdateReplacer.ReplacerLogic
{
  public interface IReplacer
  {
    CheckPrerequisitesResult CheckPrerequisites( ILog log );
    bool TryToDoUpdate( CheckPrerequisitesResult prerequisitesResult, ILog log );
  }
}
