/*
 * Draws each element of the sequence that is a DGVPrinter.ImbeddedImage at its own pixel size,
 * placed at the corner its upperleft method computes for the page size and margins. Other elements
 * are skipped. Images are drawn in sequence order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public static class Extensions
    {
        public static void DrawImbeddedImage<T>(this IEnumerable<T> list, Graphics g,int pagewidth, int pageheight, Margins margins)
        {
            foreach (T element in list)
                if (element is DGVPrinter.ImbeddedImage)
                {
                    var Imimg = (DGVPrinter.ImbeddedImage)Convert.ChangeType(element, typeof(DGVPrinter.ImbeddedImage));
                    g.DrawImage(Imimg.theImage, new Rectangle(Imimg.upperleft(pagewidth, pageheight, margins), new Size(Imimg.theImage.Width, Imimg.theImage.Height)));
                }
        }
    }
}
