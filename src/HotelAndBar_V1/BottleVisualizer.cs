/*
 * Draws one product tile: a name label at the top, two count labels at the bottom, and a centre
 * panel whose Paint handler draws a bottle outline and fills it with an amber gradient up to
 * FillPercentage. The three text properties copy their values into the labels. Setting
 * FillPercentage clamps it to 0–100 and invalidates the control together with its children, so the
 * panel redraws at the new level. All bottle geometry is fixed in pixels around the panel's
 * horizontal centre.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    // A custom user control that draws a glass bottle filled with a liquid level
    public class BottleVisualizer : UserControl
    {
        private float _fillPercentage = 0f; // 0.0 to 100.0
        private string _itemName = "";
        private string _fullBottles = "";
        private string _remainingML = "";

        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblFullBottles;
        private System.Windows.Forms.Label lblRemainingML;
        private System.Windows.Forms.Panel pnlBottleArea;

        public float FillPercentage
        {
            get { return _fillPercentage; }
            set
            {
                // Example: 120 becomes 100 and -5 becomes 0, so the drawing code can rely on this
                // range.
                _fillPercentage = Math.Max(0f, Math.Min(100f, value));
                // The child panel does the drawing, so it is repainted along with the control.
                this.Invalidate(true); // Trigger repaint
            }
        }

        public string ItemName
        {
            get { return _itemName; }
            set
            {
                _itemName = value;
                lblItemName.Text = value;
            }
        }

        public string FullBottles
        {
            get { return _fullBottles; }
            set
            {
                _fullBottles = value;
                lblFullBottles.Text = value;
            }
        }

        public string RemainingML
        {
            get { return _remainingML; }
            set
            {
                _remainingML = value;
                lblRemainingML.Text = value;
            }
        }

        public BottleVisualizer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Docked controls are laid out in reverse of the order they were added. lblItemName, added
        /// last, takes the top, and lblRemainingML sits below lblFullBottles at the very bottom.
        /// pnlBottleArea, added first, fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblFullBottles = new System.Windows.Forms.Label();
            this.lblRemainingML = new System.Windows.Forms.Label();
            this.pnlBottleArea = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            // lblItemName (Top)
            this.lblItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblItemName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblItemName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblItemName.Location = new System.Drawing.Point(0, 0);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(180, 45);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "Item Name";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblFullBottles (Bottom)
            this.lblFullBottles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFullBottles.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblFullBottles.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblFullBottles.Location = new System.Drawing.Point(0, 205);
            this.lblFullBottles.Name = "lblFullBottles";
            this.lblFullBottles.Size = new System.Drawing.Size(180, 25);
            this.lblFullBottles.TabIndex = 1;
            this.lblFullBottles.Text = "0 Bottles";
            this.lblFullBottles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblRemainingML (Very Bottom)
            this.lblRemainingML.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRemainingML.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular);
            this.lblRemainingML.ForeColor = System.Drawing.Color.DimGray;
            this.lblRemainingML.Location = new System.Drawing.Point(0, 230);
            this.lblRemainingML.Name = "lblRemainingML";
            this.lblRemainingML.Size = new System.Drawing.Size(180, 20);
            this.lblRemainingML.TabIndex = 2;
            this.lblRemainingML.Text = "0 ML Extra";
            this.lblRemainingML.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // pnlBottleArea (Fill)
            this.pnlBottleArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottleArea.Location = new System.Drawing.Point(0, 45);
            this.pnlBottleArea.Name = "pnlBottleArea";
            this.pnlBottleArea.Size = new System.Drawing.Size(180, 160);
            this.pnlBottleArea.TabIndex = 3;
            this.pnlBottleArea.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottleArea_Paint);

            // BottleVisualizer
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBottleArea);
            this.Controls.Add(this.lblFullBottles);
            this.Controls.Add(this.lblRemainingML);
            this.Controls.Add(this.lblItemName);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "BottleVisualizer";
            this.Size = new System.Drawing.Size(180, 250);
            this.ResumeLayout(false);
        }

        private void pnlBottleArea_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int width = pnlBottleArea.Width;

            // Definition of the bottle shape (rectangular body with neck)
            int bodyWidth = 60;
            int bodyHeight = 130; // Height of the body
            int neckWidth = 20;
            int neckHeight = 35;

            // With the default 180-pixel panel, centerX is 90, so the body spans x 60 to 120 and
            // the neck x 80 to 100.
            int centerX = width / 2;
            // The base sits at neckTopY + bodyHeight = 145.
            int neckTopY = 15; // Top offset of the bottle neck

            GraphicsPath bottlePath = new GraphicsPath();

            // 1. Bottle outline (neck, shoulders, body)
            bottlePath.AddLine(centerX - neckWidth / 2, neckTopY, centerX - neckWidth / 2, neckTopY + neckHeight);
            // The shoulder curve runs from the neck bottom at y 50 out to the body side at y 80.
            // The right side mirrors it back up, which keeps the path one closed outline.
            bottlePath.AddCurve(new Point[]
            {
                new Point(centerX - neckWidth / 2, neckTopY + neckHeight),
                new Point(centerX - bodyWidth / 2 + 5, neckTopY + neckHeight + 15),
                new Point(centerX - bodyWidth / 2, neckTopY + neckHeight + 30)
            });
            bottlePath.AddLine(centerX - bodyWidth / 2, neckTopY + neckHeight + 30, centerX - bodyWidth / 2, neckTopY + bodyHeight);
            bottlePath.AddLine(centerX - bodyWidth / 2, neckTopY + bodyHeight, centerX + bodyWidth / 2, neckTopY + bodyHeight);
            bottlePath.AddLine(centerX + bodyWidth / 2, neckTopY + bodyHeight, centerX + bodyWidth / 2, neckTopY + neckHeight + 30);
            bottlePath.AddCurve(new Point[]
            {
                new Point(centerX + bodyWidth / 2, neckTopY + neckHeight + 30),
                new Point(centerX + bodyWidth / 2 - 5, neckTopY + neckHeight + 15),
                new Point(centerX + neckWidth / 2, neckTopY + neckHeight)
            });
            bottlePath.AddLine(centerX + neckWidth / 2, neckTopY + neckHeight, centerX + neckWidth / 2, neckTopY);
            bottlePath.CloseFigure();

            // Draw bottle outline
            using (Pen outlinePen = new Pen(Color.FromArgb(200, 200, 200), 2.0f))
            {
                g.DrawPath(outlinePen, bottlePath);
            }

            // Draw empty bottle background
            using (SolidBrush bgBrush = new SolidBrush(Color.FromArgb(245, 245, 245)))
            {
                // The fill is painted after the outline, so it covers the inner half of the
                // 2-pixel stroke.
                g.FillPath(bgBrush, bottlePath);
            }

            // 2. Draw Liquid inside the bottle
            if (_fillPercentage > 0)
            {
                // The scale spans the whole 130 pixels from the neck top to the base, so 100%
                // reaches y 15. At 25% the level is 32 pixels and liquidY is 113.
                int liquidHeightAvailable = bodyHeight;
                int liquidLevel = (int)(liquidHeightAvailable * (_fillPercentage / 100f));
                int liquidY = neckTopY + bodyHeight - liquidLevel;

                // The rectangle is 5 pixels wider on each side and 5 deeper than the liquid, so
                // only the bottle path sets the liquid's edges and curved shoulders.
                Rectangle clipBounds = new Rectangle(centerX - bodyWidth / 2 - 5, liquidY, bodyWidth + 10, liquidLevel + 5);

                // Clip liquid path to bottle shape
                Region bottleRegion = new Region(bottlePath);
                bottleRegion.Intersect(clipBounds);

                // Gradient amber/gold color for beer/wine liquid
                Color colorTop = Color.FromArgb(230, 160, 40);
                Color colorBottom = Color.FromArgb(180, 90, 10);

                // The gradient stretches from the surface to the base, so every level shows the
                // full light-to-dark range.
                using (LinearGradientBrush liquidBrush = new LinearGradientBrush(
                    new Point(0, liquidY), new Point(0, neckTopY + bodyHeight), colorTop, colorBottom))
                {
                    g.FillRegion(liquidBrush, bottleRegion);
                }

                // 3. Draw liquid surface highlight line
                if (liquidLevel > 5)
                {
                    // Only levels above 5 pixels get this highlight: a 4-pixel band centred on the
                    // surface, clipped to the bottle and drawn in semi-transparent white.
                    Region surfaceRegion = new Region(bottlePath);
                    surfaceRegion.Intersect(new Rectangle(centerX - bodyWidth / 2 - 5, liquidY - 2, bodyWidth + 10, 4));
                    using (SolidBrush surfaceBrush = new SolidBrush(Color.FromArgb(100, 255, 255, 255)))
                    {
                        g.FillRegion(surfaceBrush, surfaceRegion);
                    }
                }
            }
        }
    }
}
