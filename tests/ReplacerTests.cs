/*
 * Exercises Replacer on temporary folders holding generated ehmUpdateService.exe files of chosen
 * versions. It runs the check directly and also through the UpdateReplacerWizard form, whose pages
 * are driven by pressing Next. Messages logged during a test collect in _log.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using EhmUpdateReplacer.ReplacerLogic;
using EhmUpdateReplacer.UI.Wizard;
using EhmUpdateReplacer.UI.WizardControl;
using Xunit;

namespace EhmUpdateReplacer.Tests
{
  public class ReplacerTests
  {
    private readonly StringBuilder _log = new StringBuilder();

    private static string NewFolder()
    {
      return Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;
    }

    /// <summary>
    /// A new folder holding an ehmUpdateService.exe whose file version is the given one.
    /// </summary>
    private static string MakeInstallation( string version )
    {
      string folder = NewFolder();
      var name = new AssemblyName( "ehmUpdateService" ) { Version = new Version( version ) };
      // Emits an empty assembly named ehmUpdateService into the folder and saves it as
      // ehmUpdateService.exe with a version resource, so the check reads the given version from
      // the file.
      var builder = AppDomain.CurrentDomain.DefineDynamicAssembly( name, AssemblyBuilderAccess.Save, folder );
      builder.DefineDynamicModule( "ehmUpdateService", "ehmUpdateService.exe" );
      builder.DefineVersionInfoResource();
      builder.Save( "ehmUpdateService.exe" );
      return folder;
    }

    private ECheckPrerequisitesResult Check( string folder )
    {
      // No new file is given, since only the check runs; its messages go to _log.
      return new Replacer( folder, null ).CheckPrerequisites( new UpdateReplacerWizard.StringBuilderLog( _log ) ).Result;
    }

    [Fact]
    public void CheckPrerequisitesDecidesOnFolderFileAndVersion()
    {
      string folder = NewFolder();
      Assert.Equal( ECheckPrerequisitesResult.CannotLocateHandyman, Check( Path.Combine( folder, "missing" ) ) );
      Assert.Equal( ECheckPrerequisitesResult.NotMainSetup, Check( folder ) );
      File.WriteAllText( Path.Combine( folder, "ehmUpdateService.exe" ), "no version" );
      Assert.Equal( ECheckPrerequisitesResult.FailedToGetVersionNumber, Check( folder ) );
      Assert.Equal( ECheckPrerequisitesResult.NotCorrectBuildNumberLower, Check( MakeInstallation( "7.8.5.0" ) ) );
      Assert.Equal( ECheckPrerequisitesResult.Success, Check( MakeInstallation( "7.9.0.0" ) ) );
      Assert.Equal( ECheckPrerequisitesResult.Success, Check( MakeInstallation( "7.9.1.3706" ) ) );
      Assert.Equal( ECheckPrerequisitesResult.NotCorrectBuildNumberHigher, Check( MakeInstallation( "7.9.1.3707" ) ) );
      // Only the five failing checks log, one line each. The two in-range versions, which are the
      // inclusive bounds, log nothing.
      Assert.Equal( 5, _log.ToString().Split( new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries ).Length );
    }

    [Fact]
    public void TryToDoUpdateLogsAndFailsWithoutTheNewFile()
    {
      string folder = MakeInstallation( "7.9.1.3706" );
      var replacer = new Replacer( folder, Path.Combine( folder, "missing.exe" ) );
      var log = new UpdateReplacerWizard.StringBuilderLog( _log );
      // The check succeeds, so the copy is attempted and fails on the missing source, whose path
      // the logged exception message names.
      Assert.False( replacer.TryToDoUpdate( replacer.CheckPrerequisites( log ), log ) );
      Assert.Contains( "missing.exe", _log.ToString() );
    }

    private static Wizard OpenWizard( string installation, string newFile )
    {
      var form = new UpdateReplacerWizard( new Replacer( installation, newFile ), new UpdateReplacerWizard.StringBuilderLog( new StringBuilder() ) );
      form.Show();
      // Show loads the form and with it the wizard, which selects its first page; wizard1 is the
      // wizard control on that form.
      return (Wizard)form.Controls["wizard1"];
    }

    [Fact]
    public void WizardReplacesTheServiceFileOnlyInTheVersionRange()
    {
      string installation = MakeInstallation( "7.9.1.3706" );
      string newFile = Path.Combine( MakeInstallation( "7.9.5.0" ), "ehmUpdateService.exe" );
      Wizard wizard = OpenWizard( installation, newFile );
      WizardTests.Press( wizard, "btnNext" );
      Assert.Equal( "Prerequisites OK", wizard.SelectedPage.Description );
      WizardTests.Press( wizard, "btnNext" );
      Assert.Equal( "Upgrade completed.", wizard.SelectedPage.Title );
      Assert.Equal( File.ReadAllBytes( newFile ), File.ReadAllBytes( Path.Combine( installation, "ehmUpdateService.exe" ) ) );
      // The second of these presses is on the last page, so it closes the form, which disposes the
      // wizard.
      WizardTests.Press( wizard, "btnNext" );
      WizardTests.Press( wizard, "btnNext" );
      Assert.True( wizard.IsDisposed );

      wizard = OpenWizard( MakeInstallation( "7.8.5.0" ), newFile );
      WizardTests.Press( wizard, "btnNext" );
      Assert.False( wizard.NextEnabled );
      // PerformClick does nothing on a disabled button, so this press leaves the prerequisites
      // page in place.
      WizardTests.Press( wizard, "btnNext" );
      Assert.Equal( "Prerequisites", wizard.SelectedPage.Title );
      Assert.StartsWith( "Your application is older than 7.9.0", wizard.SelectedPage.Description );
      // Closed by hand because this wizard cannot move on.
      wizard.FindForm().Close();
    }
  }
}
