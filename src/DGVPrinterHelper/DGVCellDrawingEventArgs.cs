/*
 * Carries what is needed to draw one grid cell while printing: the Graphics surface, its bounds,
 * the cell style, and the row and column indices. Handled starts false and is a public field that
 * a handler can set.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DGVPrinterHelper;

namespace DGVPrinterHelper
{
    public class DGVCellDrawingEventArgs : EventArgs
    {
        public Graphics g;
        public RectangleF DrawingBounds;
        public DataGridViewCellStyle CellStyle;

        public int row;
        public int column;

        public bool Handled;

        public DGVCellDrawingEventArgs(Graphics g, RectangleF bounds, DataGridViewCellStyle style, int row, int column)
        {
            this.g = g;
            this.DrawingBounds = bounds;
            this.CellStyle = style;
            this.row = row;
            this.column = column;
            this.Handled = false;
        }
    }
}
