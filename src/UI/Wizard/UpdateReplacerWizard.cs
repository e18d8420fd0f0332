/*
 * Drives the wizard's steps. Showing the prerequisites page runs the replacer's check, and showing
 * the replace page runs the update with that stored result. Each run logs through a DoubleLog that
 * writes to the injected log and to a local StringBuilder, whose text can become the page
 * description. Before a page switch, the code cancels moving forward past a failed check or failed
 * replace, and cancels going back once the replace succeeded. Because of the page order, the check
 * always runs before the update.
 */
using System.Text;
using System.Windows.Forms;
using EhmUpdateReplacer.Properties;
using EhmUpdateReplacer.ReplacerLogic;
using EhmUpdateReplacer.UI.WizardControl;

namespace EhmUpdateReplacer.UI.Wizard
{
  public partial class UpdateReplacerWizard : Form
  {
    private readonly IReplacer _replacer;
    private readonly ILog _log;
    /// <summary>
    /// Stays null until the prerequisites page is first shown; the before-switch handler treats
    /// null as a failed check.
    /// </summary>
    private CheckPrerequisitesResult _checkPrerequisitesResult;
    /// <summary>
    /// Reset each time the replace page is shown, and used to decide which way the user may leave
    /// that page.
    /// </summary>
    private bool _replaceSucceeded;

    public UpdateReplacerWizard( IReplacer replacer, ILog log )
    {
      _replacer = replacer;
      _log = log;
      InitializeComponent();
    }

    public UpdateReplacerWizard()
      :this(null, null)
    {
      
    }

    private void wizard1_AfterSwitchPages( object sender, EhmUpdateReplacer.UI.WizardControl.Wizard.AfterSwitchPagesEventArgs e )
    {
      WizardPage selectedPage = wizard1.SelectedPage;
      if ( ReferenceEquals( selectedPage, wpPrerequisites ) )
      {
        var txtLog = new StringBuilder();
        // Errors reach both the injected log and txtLog, so the generic failure branch can show
        // them on the page.
        var log = new DoubleLog( _log, new StringBuilderLog(txtLog) );
        _checkPrerequisitesResult = _replacer.CheckPrerequisites( log );
        if ( _checkPrerequisitesResult.Result == ECheckPrerequisitesResult.Success )
        {
          selectedPage.Description = "Prerequisites OK";
          // Set explicitly because the failure branch, or an earlier visit, may have disabled
          // Next.
          wizard1.NextEnabled = true;
        }
        else
        {
          wizard1.NextEnabled = false;
          // The two build-number outcomes get fixed messages; any other failure shows the logged
          // errors instead.
          if ( _checkPrerequisitesResult.Result == ECheckPrerequisitesResult.NotCorrectBuildNumberLower)
          {
            selectedPage.Description =
              "Your application is older than 7.9.0 and can be updated automatically without any changes." + 
              System.Environment.NewLine +
              "Contact Handyman support to get help on this.";
          }
          else if (_checkPrerequisitesResult.Result == ECheckPrerequisitesResult.NotCorrectBuildNumberHigher)
          {
            selectedPage.Description = "Your application is newer than 7.9.1.3706 and satisfy the requirements for automatic upgrade." +
                  System.Environment.NewLine +
                  "You do not need to run this application again.";
          }
          else
          {
            // One logged error per line; this is empty if the check logged nothing.
            selectedPage.Description = txtLog.ToString();                      
          }
        }
      }
      else if ( ReferenceEquals( selectedPage, wpReplace ) )
      {
        var txtLog = new StringBuilder();
        var log = new DoubleLog( _log, new StringBuilderLog( txtLog ) );
        // This runs on every arrival at the page. After a failure the user may go back, which
        // reruns the check, and then return, which reruns the update.
        _replaceSucceeded = _replacer.TryToDoUpdate( _checkPrerequisitesResult, log );
        if ( _replaceSucceeded )
        {
          wizard1.NextEnabled = true;
          selectedPage.Title = "Upgrade completed.";
          selectedPage.Description = "You're now compatible with the new upgrade procedure and can check for new version according to standard procedure.";
        }
        else
        {
          wizard1.NextEnabled = false;
          selectedPage.Title = "Upgrade failed.";
          selectedPage.Description = "We're not able to replace the required file 'ehmUpdateService.exe'." + System.Environment.NewLine +
            "Please contact Handyman support to solve the problem.";
        }
      }
      else
      {
        // Pages other than these two always allow Next.
        wizard1.NextEnabled = true;
      }
    }


    /// <summary>
    /// Forwards each error to the first log and then the second, in that order.
    /// </summary>
    public class DoubleLog : ILog
    {
      private readonly ILog _log1;
      private readonly ILog _log2;

      public DoubleLog( ILog log1, ILog log2 )
      {
        _log1 = log1;
        _log2 = log2;
      }

      public void LogError( string error )
      {
        _log1.LogError( error );
        _log2.LogError( error );
      }
    }

    /// <summary>
    /// Appends each error as its own line to a builder that the caller owns and reads afterwards.
    /// </summary>
    public class StringBuilderLog : ILog
    {
      private readonly StringBuilder _log;

      public StringBuilderLog( StringBuilder log )
      {
        _log = log;
      }

      public void LogError( string error )
      {
        _log.AppendLine( error );
      }
    }

    private void wizard1_BeforeSwitchPages( object sender, EhmUpdateReplacer.UI.WizardControl.Wizard.BeforeSwitchPagesEventArgs e )
    {
      WizardPage selectedPage = wizard1.SelectedPage;
      // Only forward moves from the prerequisites page are guarded, so Back is always allowed
      // there.
      if ( ReferenceEquals( selectedPage, wpPrerequisites ) && e.NewIndex > e.OldIndex )
      {
        if ( _checkPrerequisitesResult == null || _checkPrerequisitesResult.Result != ECheckPrerequisitesResult.Success )
        {
          e.Cancel = true;
        }
      }
      else if ( ReferenceEquals( selectedPage, wpReplace ) )
      {
        // For example, after a successful replace Next proceeds and Back is cancelled. After a
        // failure Next is cancelled and Back proceeds.
        if ( e.NewIndex > e.OldIndex )
          e.Cancel = !_replaceSucceeded;
        else
          e.Cancel = _replaceSucceeded;
      }
    }
  }
}
