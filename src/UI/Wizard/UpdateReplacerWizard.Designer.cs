using EhmUpdateReplacer.Properties;
using EhmUpdateReplacer.UI.WizardControl;

namespace EhmUpdateReplacer.UI.Wizard
{
  partial class UpdateReplacerWizard
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private EhmUpdateReplacer.UI.WizardControl.Wizard wizard1;
    private WizardPage wpStart;
    private WizardPage wpFinish;
    private WizardPage wpPrerequisites;
    private WizardPage wpReplace;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof (UpdateReplacerWizard) );
      this.wizard1 = new EhmUpdateReplacer.UI.WizardControl.Wizard();
      this.wpStart = new EhmUpdateReplacer.UI.WizardControl.WizardPage();
      this.wpFinish = new EhmUpdateReplacer.UI.WizardControl.WizardPage();
      this.wpReplace = new EhmUpdateReplacer.UI.WizardControl.WizardPage();
      this.wpPrerequisites = new EhmUpdateReplacer.UI.WizardControl.WizardPage();
      this.wizard1.SuspendLayout();
      this.SuspendLayout();
      // 
      // wizard1
      // 
      this.wizard1.Controls.Add( this.wpStart );
      this.wizard1.Controls.Add( this.wpFinish );
      this.wizard1.Controls.Add( this.wpReplace );
      this.wizard1.Controls.Add( this.wpPrerequisites );
      this.wizard1.Location = new System.Drawing.Point( 0, 0 );
      this.wizard1.Name = "wizard1";
      this.wizard1.Pages.AddRange( new EhmUpdateReplacer.UI.WizardControl.WizardPage[] {
            this.wpStart,
            this.wpPrerequisites,
            this.wpReplace,
            this.wpFinish} );
      this.wizard1.Size = new System.Drawing.Size( 563, 362 );
      this.wizard1.TabIndex = 0;
      this.wizard1.WelcomeImage = Resources.setup_big_vertical;
      this.wizard1.BeforeSwitchPages += new EhmUpdateReplacer.UI.WizardControl.Wizard.BeforeSwitchPagesEventHandler(this.wizard1_BeforeSwitchPages);
      this.wizard1.AfterSwitchPages += new EhmUpdateReplacer.UI.WizardControl.Wizard.AfterSwitchPagesEventHandler(this.wizard1_AfterSwitchPages);
      // 
      // wpStart
      // 
      this.wpStart.Description = "This program will update the service that performs the automatic update of NorviDex" +
    " Handyman.";
      this.wpStart.Location = new System.Drawing.Point( 0, 0 );
      this.wpStart.Name = "wpStart";
      this.wpStart.Size = new System.Drawing.Size( 563, 314 );
      this.wpStart.Style = EhmUpdateReplacer.UI.WizardControl.WizardPageStyle.Welcome;
      this.wpStart.TabIndex = 10;
      this.wpStart.Title = "Press next to start the update process.";
      // 
      // wpFinish
      // 
      this.wpFinish.Description = "You\'re now compatible with the new upgrade procedure and can check for new versio" +
    "n according to standard procedure";
      this.wpFinish.Location = new System.Drawing.Point( 0, 0 );
      this.wpFinish.Name = "wpFinish";
      this.wpFinish.Size = new System.Drawing.Size( 563, 314 );
      this.wpFinish.Style = EhmUpdateReplacer.UI.WizardControl.WizardPageStyle.Finish;
      this.wpFinish.TabIndex = 12;
      this.wpFinish.Title = "Upgrade completed.";
      // 
      // wpReplace
      // 
      this.wpReplace.Location = new System.Drawing.Point( 0, 0 );
      this.wpReplace.Name = "wpReplace";
      this.wpReplace.Size = new System.Drawing.Size( 428, 208 );
      this.wpReplace.Style = EhmUpdateReplacer.UI.WizardControl.WizardPageStyle.Welcome;
      this.wpReplace.TabIndex = 13;
      this.wpReplace.Title = "Replace Result";
      // 
      // wpPrerequisites
      // 
      this.wpPrerequisites.Location = new System.Drawing.Point( 0, 0 );
      this.wpPrerequisites.Name = "wpPrerequisites";
      this.wpPrerequisites.Size = new System.Drawing.Size( 428, 208 );
      this.wpPrerequisites.Style = EhmUpdateReplacer.UI.WizardControl.WizardPageStyle.Welcome;
      this.wpPrerequisites.TabIndex = 11;
      this.wpPrerequisites.Title = "Prerequisites";
      // 
      // UpdateReplacerWizard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 563, 362 );
      this.Controls.Add( this.wizard1 );
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.MaximumSize = new System.Drawing.Size(5000, 400);
      this.MinimumSize = new System.Drawing.Size(200, 400);
      this.Name = "UpdateReplacerWizard";
      this.Text = "Update replacer for Handyman";
      this.wizard1.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    #endregion
  }
}
