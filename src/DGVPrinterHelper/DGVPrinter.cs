using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    /// <summary>
    /// The part of the grid printer that Extensions.DrawImbeddedImage uses: an image placed on the printed page.
    /// </summary>
    public class DGVPrinter
    {
        public class ImbeddedImage
        {
            public Image theImage;

            /// <summary>Upper-left corner of the image: the top-left of the page's printable area.</summary>
            public Point upperleft(int pageWidth, int pageHeight, Margins margins)
            {
                return new Point(margins.Left, margins.Top);
            }
        }
    }
}
