/*
 * Shows the bar's active products as a grid of bottle tiles with a live name filter. On load,
 * LoadStockData fills _stockData from one joined query. RenderBottles then rebuilds every tile
 * from that cached table, and each keystroke in the search box calls it again with the box text,
 * so filtering never queries the database again. Each stock value is split into whole bottles and
 * a leftover fraction, which becomes both the extra-millilitre text and the drawn fill level.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public class BarStockVisualizer : Form
    {
        private FlowLayoutPanel flowLayout;
        private TextBox txtSearch;
        private Label lblHeader;
        private Panel pnlTop;

        /// <summary>
        /// Holds the last query result. It stays null if the first load failed, and RenderBottles
        /// then leaves the panel empty.
        /// </summary>
        private DataTable _stockData;
        private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();

        public BarStockVisualizer()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "Visual Bar Stock Management";
            this.Size = new Size(1000, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.WhiteSmoke;

            // Top Panel
            pnlTop = new Panel();
            pnlTop.Height = 80;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Width = this.ClientSize.Width; // before the right-anchored search controls are added
            pnlTop.BackColor = Color.White;
            pnlTop.Padding = new Padding(20);

            lblHeader = new Label();
            lblHeader.Text = "Visual Bar Stock";
            lblHeader.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblHeader.ForeColor = Color.FromArgb(60, 60, 60);
            lblHeader.AutoSize = true;
            lblHeader.Location = new Point(20, 20);

            txtSearch = new TextBox();
            txtSearch.Font = new Font("Segoe UI", 12F);
            txtSearch.Width = 300;
            txtSearch.Location = new Point(this.Width - 360, 25);
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtSearch.TextChanged += new EventHandler(this.TxtSearch_TextChanged);

            Label lblSearch = new Label();
            lblSearch.Text = "Search Product:";
            lblSearch.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(this.Width - 480, 30);
            lblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            pnlTop.Controls.Add(lblHeader);
            pnlTop.Controls.Add(lblSearch);
            pnlTop.Controls.Add(txtSearch);

            // Flow Layout for bottles
            flowLayout = new FlowLayoutPanel();
            flowLayout.Dock = DockStyle.Fill;
            flowLayout.AutoScroll = true;
            flowLayout.Padding = new Padding(20);
            flowLayout.BackColor = Color.FromArgb(245, 245, 250);

            this.Controls.Add(flowLayout);
            this.Controls.Add(pnlTop);

            this.Load += new EventHandler(this.BarStockVisualizer_Load);
        }

        private void BarStockVisualizer_Load(object sender, EventArgs e)
        {
            LoadStockData();
            RenderBottles("");
        }

        private void LoadStockData()
        {
            try
            {
                // Load products from bar with stock and ml information
                string query = @"
                    SELECT 
                        p.ItemName, 
                        ISNULL(p.Stock, 0) as Stock, 
                        ISNULL(r.StockML, 1000) as StockML 
                    FROM ProductDtls p
                    INNER JOIN RateMaster r ON p.GoodsCode = r.GoodsCode
                    WHERE p.CatagoryName = 'Bar' AND p.Flag = 'A'
                    ORDER BY p.ItemName ASC";

                _stockData = objdal.GetDataTable(query);
            }
            catch (Exception ex)
            {
                // On failure _stockData keeps its previous value, which is null on the first load.
                MessageBox.Show("Error loading stock data: " + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RenderBottles(string filter)
        {
            flowLayout.SuspendLayout();
            // The old bottles are disposed once removed, so a keystroke frees their handles.
            Control[] oldBottles = flowLayout.Controls.Cast<Control>().ToArray();
            flowLayout.Controls.Clear();
            foreach (Control oldBottle in oldBottles) oldBottle.Dispose();

            if (_stockData == null) return;

            foreach (DataRow row in _stockData.Rows)
            {
                string itemName = row["ItemName"].ToString();

                // Si filter está inactivo, mostrar todo
                if (!string.IsNullOrEmpty(filter))
                {
                    // Case-insensitive substring match, so "gin" matches both "Dry Gin" and
                    // "Ginger Ale".
                    if (!itemName.ToLower().Contains(filter.ToLower()))
                        continue;
                }

                decimal stock = Convert.ToDecimal(row["Stock"]);
                double stockML = Convert.ToDouble(row["StockML"]);
                // A zero size would turn every fraction into 0 ML, so it falls back to 1000, the
                // same default the query uses for a missing size.
                if (stockML == 0) stockML = 1000;

                // Example: stock 3.25 with StockML 750 gives 3 full bottles, a fraction of 0.25,
                // extraML = round(187.5) = 188 and a fill of 25%.
                int fullBottles = (int)Math.Floor(stock);
                decimal fractionalStock = stock - fullBottles;
                int extraML = (int)Math.Round((double)fractionalStock * stockML);

                BottleVisualizer bottle = new BottleVisualizer();
                bottle.ItemName = itemName;
                bottle.FullBottles = fullBottles.ToString() + " Bottles";
                if (extraML > 0)
                {
                    bottle.RemainingML = extraML.ToString() + " ML Extra";
                }
                else
                {
                    bottle.RemainingML = "0 ML Extra";
                }

                // Calcular porcentaje de llenado
                float fill = (float)fractionalStock * 100f;
                // Whole-number stock has no fraction, so its tile shows an empty bottle next to
                // the full-bottle count.
                if (fractionalStock > 0)
                {
                    bottle.FillPercentage = fill;
                }
                else
                {
                    bottle.FillPercentage = 0f;
                }

                flowLayout.Controls.Add(bottle);
            }

            flowLayout.ResumeLayout();
        }

        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            RenderBottles(txtSearch.Text);
        }
    }
}
