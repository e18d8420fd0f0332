using System.Drawing;
using System.Resources;

namespace EhmUpdateReplacer.Properties
{
  /// <summary>
  /// The program's resources, read from Resources.resx.
  /// </summary>
  internal static class Resources
  {
    private static readonly ResourceManager _resourceManager = new ResourceManager( "EhmUpdateReplacer.Properties.Resources", typeof( Resources ).Assembly );

    /// <summary>
    /// The image down the left of the welcome and finish pages.
    /// </summary>
    internal static Bitmap setup_big_vertical
    {
      get
      {
        return (Bitmap)_resourceManager.GetObject( "setup_big_vertical" );
      }
    }
  }
}
