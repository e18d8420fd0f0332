/*
 * Paints a page's text itself. Setting Title or Description invalidates the page, and ResizeRedraw
 * repaints the whole panel on resize because the text wraps to the current width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EhmUpdateReplacer.UI.WizardControl
{
  /// <summary>
  /// A page of the Wizard: paints its Title and Description, beside the Wizard's WelcomeImage on
  /// Welcome and Finish pages.
  /// </summary>
  public class WizardPage : Panel
  {
    private string _title = "";
    private string _description = "";

    public WizardPage()
    {
      ResizeRedraw = true;
    }

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        _title = value;
        Invalidate();
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        _description = value;
        Invalidate();
      }
    }

    public WizardPageStyle Style { get; set; }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );
      int left = 12;
      Image image = ( Parent as Wizard )?.WelcomeImage;
      if( image != null && ( Style == WizardPageStyle.Welcome || Style == WizardPageStyle.Finish ) )
      {
        // The image keeps its own width but is stretched to the page's height, and the text starts
        // 12 pixels to its right.
        e.Graphics.DrawImage( image, 0, 0, image.Width, Height );
        left += image.Width;
      }
      int width = Width - left - 12;
      using( var titleFont = new Font( Font.FontFamily, 12, FontStyle.Bold ) )
      {
        e.Graphics.DrawString( _title, titleFont, Brushes.Black, new RectangleF( left, 12, width, Height ) );
        // The description starts 12 pixels below the wrapped title. With a title measuring 20
        // high, it begins at 24 + 20 = 44.
        float top = 24 + e.Graphics.MeasureString( _title, titleFont, width ).Height;
        e.Graphics.DrawString( _description, Font, Brushes.Black, new RectangleF( left, top, width, Height - top ) );
      }
    }
  }
}
