using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Shown by table billing when an item has several rates for the unit chosen in the KOT grid.
    /// Lists those RateMaster rates; Enter or a double-click takes the current one into
    /// DataAccessClass.ItemRate, which the caller reads after ShowDialog, and closes.
    /// </summary>
    public partial class RatePopup : Form
    {
        DataAccessLayer.DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dt = new DataTable();
        /// <summary>
        /// UnitMaster.UnitName of the unit in the KOT row and the item's GoodsCode.
        /// </summary>
        string Uom = "", GoodsCode = "";

        public RatePopup(string uom, string goodsCode)
        {
            InitializeComponent();
            Uom = uom;
            GoodsCode = goodsCode;
            objdal.SetGridViewFontSize(dgvRate);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the popup; ItemRate then keeps the first rate set at load.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void RatePopup_Load(object sender, EventArgs e)
        {
            try
            {
                lblItem.Text = "UOM : " + Uom;
                // The same rows the caller counted: the item's rates for that unit name, default
                // unit first.
                dt = ParamQuery.GetDataTable("select r.Rate,u.UnitName,u.UnitDesc from RateMaster r inner join UnitMaster u on u.UnitCode=r.UnitCode where u.UnitName=@uom and r.GoodsCode=@goodsCode order by r.DefaultUom desc", "@uom", Uom, "@goodsCode", GoodsCode);
                dgvRate.Rows.Clear();
                int i = 1;
                foreach (DataRow drw in dt.Rows)
                {
                    dgvRate.Rows.Add(new object[] { i, drw["UnitName"].ToString(), drw["UnitDesc"].ToString(), Convert.ToDouble(drw["Rate"]) });
                    i++;
                }
                // Closing without a choice leaves the first listed rate, not one from an earlier
                // item.
                if (dgvRate.Rows.Count > 0)
                {
                    DataAccessClass.ItemRate = Convert.ToDouble(dgvRate.Rows[0].Cells["RATE"].Value);
                    dgvRate.CurrentCell = dgvRate.Rows[0].Cells["RATE"];
                }
                dgvRate.Select();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Takes the rate of the given row into ItemRate and closes with OK.
        /// </summary>
        private void SelectRate(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dgvRate.Rows.Count)
                return;
            DataAccessClass.ItemRate = Convert.ToDouble(dgvRate.Rows[rowIndex].Cells["RATE"].Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dgvRate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Keeps the grid from moving to the next row before the rate is read.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    if (dgvRate.CurrentCell != null)
                        SelectRate(dgvRate.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void dgvRate_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                SelectRate(e.RowIndex);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
            }
        }
    }
}
