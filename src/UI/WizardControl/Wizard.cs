/*
 * Holds the pages and switches between them. The Next and Back buttons go through SwitchTo, which
 * raises BeforeSwitchPages, lets a handler cancel, then sets SelectedIndex and raises
 * AfterSwitchPages. SelectedIndex itself only shows the page and sets the buttons. On the last
 * page Next closes the form instead of switching, and the first page is selected when the control
 * loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EhmUpdateReplacer.UI.WizardControl
{
  /// <summary>
  /// Shows one of its pages at a time above a bar with a Back and a Next button.
  /// </summary>
  public class Wizard : UserControl
  {
    public delegate void BeforeSwitchPagesEventHandler( object sender, BeforeSwitchPagesEventArgs e );
    public delegate void AfterSwitchPagesEventHandler( object sender, AfterSwitchPagesEventArgs e );

    public event BeforeSwitchPagesEventHandler BeforeSwitchPages;
    public event AfterSwitchPagesEventHandler AfterSwitchPages;

    private readonly Button _back = new Button { Name = "btnBack", Text = "< Back" };
    private readonly Button _next = new Button { Name = "btnNext", Text = "Next >" };
    private int _selectedIndex = -1;

    public Wizard()
    {
      Pages = new WizardPagesCollection( this );
      Dock = DockStyle.Fill;
      // The right-to-left flow puts the first control added, Next, at the right edge, with Back to
      // its left.
      var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding( 8 ) };
      bar.Controls.AddRange( new Control[] { _next, _back } );
      Controls.Add( bar );
      // Back is enabled only above index 0, so this click never asks for index -1.
      _back.Click += ( sender, e ) => SwitchTo( SelectedIndex - 1 );
      _next.Click += OnNextClick;
    }

    public WizardPagesCollection Pages { get; }

    public Image WelcomeImage { get; set; }

    /// <summary>
    /// Shows the page at this index and sets the buttons; -1 shows none. Raises no event.
    /// </summary>
    public int SelectedIndex
    {
      get
      {
        return _selectedIndex;
      }
      set
      {
        _selectedIndex = value;
        for( int i = 0; i < Pages.Count; i++ )
          Pages[i].Visible = i == value;
        if( SelectedPage != null )
        {
          SelectedPage.Dock = DockStyle.Fill;
          SelectedPage.BringToFront();
        }
        // The setter never touches Next's Enabled, so a value set through NextEnabled stays across
        // page changes. On the last index Next reads Finish instead.
        _back.Enabled = value > 0;
        _next.Text = value == Pages.Count - 1 ? "Finish" : "Next >";
      }
    }

    public WizardPage SelectedPage
    {
      get
      {
        return _selectedIndex >= 0 && _selectedIndex < Pages.Count ? Pages[_selectedIndex] : null;
      }
    }

    public bool NextEnabled
    {
      get
      {
        return _next.Enabled;
      }
      set
      {
        _next.Enabled = value;
      }
    }

    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );
      if( Pages.Count > 0 )
        SelectedIndex = 0;
    }

    private void OnNextClick( object sender, EventArgs e )
    {
      // The last page closes the hosting form directly and raises neither switch event.
      if( SelectedIndex == Pages.Count - 1 )
        FindForm().Close();
      else
        SwitchTo( SelectedIndex + 1 );
    }

    private void SwitchTo( int newIndex )
    {
      var before = new BeforeSwitchPagesEventArgs( SelectedIndex, newIndex );
      BeforeSwitchPages?.Invoke( this, before );
      if( before.Cancel )
        return;
      SelectedIndex = newIndex;
      // The after event takes its old index from the before arguments, so it is the index shown
      // before the switch.
      AfterSwitchPages?.Invoke( this, new AfterSwitchPagesEventArgs( before.OldIndex, newIndex ) );
    }

    public class AfterSwitchPagesEventArgs : EventArgs
    {
      public AfterSwitchPagesEventArgs( int oldIndex, int newIndex )
      {
        OldIndex = oldIndex;
        NewIndex = newIndex;
      }

      public int OldIndex { get; }

      public int NewIndex { get; }
    }

    public class BeforeSwitchPagesEventArgs : AfterSwitchPagesEventArgs
    {
      public BeforeSwitchPagesEventArgs( int oldIndex, int newIndex )
        : base( oldIndex, newIndex )
      {
      }

      /// <summary>
      /// Set by a handler to keep the current page.
      /// </summary>
      public bool Cancel { get; set; }
    }
  }
}
