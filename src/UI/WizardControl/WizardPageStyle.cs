namespace EhmUpdateReplacer.UI.WizardControl
{
  /// <summary>
  /// The different wizard page styles
  /// </summary>
  public enum WizardPageStyle
  {
    Standard, // paint no images
    Welcome, // paint welcome pane image
    Finish, // paint completion pane image
    Custom // combination of previous images or no image at all
  }
}
