/*
 * Drives a Wizard without a form, pressing its buttons by name. It checks that adding and removing
 * pages keeps a page selected, and that Next raises the switch events only when not cancelled.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EhmUpdateReplacer.UI.WizardControl;
using Xunit;

namespace EhmUpdateReplacer.Tests
{
  public class WizardTests
  {
    /// <summary>
    /// Find searches nested controls, which reaches the buttons inside the bottom bar.
    /// </summary>
    internal static void Press( Wizard wizard, string buttonName )
    {
      ( (Button)wizard.Controls.Find( buttonName, true )[0] ).PerformClick();
    }

    [Fact]
    public void CollectionChangesKeepAPageSelected()
    {
      var pages = new[] { new WizardPage(), new WizardPage(), new WizardPage(), new WizardPage() };
      var wizard = new Wizard();
      wizard.Pages.AddRange( pages );
      Assert.Same( pages[3], wizard.SelectedPage );
      wizard.SelectedIndex = 1;
      // The asserts expect that removing the selected page selects the page that moves into its
      // index, and that removing a page elsewhere keeps the same page. Removing every page leaves
      // -1.
      wizard.Pages.Remove( pages[1] );
      Assert.Same( pages[2], wizard.SelectedPage );
      wizard.SelectedIndex = 2;
      wizard.Pages.Remove( pages[3] );
      Assert.Same( pages[2], wizard.SelectedPage );
      wizard.SelectedIndex = 0;
      wizard.Pages.Remove( pages[0] );
      wizard.Pages.Remove( pages[2] );
      Assert.Equal( -1, wizard.SelectedIndex );
    }

    [Fact]
    public void NextRaisesBeforeThenAfterSwitchPagesUnlessCancelled()
    {
      var wizard = new Wizard();
      wizard.Pages.AddRange( new[] { new WizardPage(), new WizardPage(), new WizardPage() } );
      wizard.SelectedIndex = 0;
      var events = new List<string>();
      bool cancel = true;
      wizard.BeforeSwitchPages += ( sender, e ) =>
      {
        events.Add( "before " + e.OldIndex + e.NewIndex );
        e.Cancel = cancel;
      };
      wizard.AfterSwitchPages += ( sender, e ) => events.Add( "after " + e.OldIndex + e.NewIndex );
      // This first press is cancelled, so only its before event is recorded and the index stays 0.
      // The indices are concatenated, so "01" means from 0 to 1.
      Press( wizard, "btnNext" );
      Assert.Equal( 0, wizard.SelectedIndex );
      cancel = false;
      Press( wizard, "btnNext" );
      Assert.Equal( 1, wizard.SelectedIndex );
      Assert.Equal( new[] { "before 01", "before 01", "after 01" }, events );
    }
  }
}
