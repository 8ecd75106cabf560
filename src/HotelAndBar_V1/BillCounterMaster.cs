/*
 * Maintains the bill counter list in the BillCounterMaster table. Active rows (Flag 'A') load into
 * a grid, and the user can add a counter number, rename a selected one, or filter the list by part
 * of a number. A grid click stores the row id in srid and turns the add button into "UPDATE";
 * btnadd_Click picks its branch from that button text. It checks for a duplicate number, queues
 * one SQL statement in the shared dtTransaction, runs it, reloads the grid, and clear() returns to
 * SAVE mode. The form's Load handler must run first, because it gives dtTransaction the column
 * those statements go into.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace HotelAndBar_V1
{
	public class BillCounterMaster : Form
	{
		/// <summary>
		/// Shared data helper; its dtTransaction table holds the SQL statements that
		/// InsertUpdateDeleteData runs.
		/// </summary>
		private DataAccessLayer.DataAccessClass objdal = new DataAccessClass();

		private CommonUtility clsUti = new CommonUtility();

		/// <summary>
		/// Holds the result of the latest query; DisplayData and both duplicate checks overwrite
		/// it.
		/// </summary>
		private DataTable dt = new DataTable();

		/// <summary>
		/// Id of the grid row last clicked. It stays 0 until a click, and clear() leaves it
		/// unchanged; it is read only in UPDATE mode.
		/// </summary>
		private int srid = 0;

		private string str = "";

		private string FYearId = "";

		private IContainer components = null;

		private Panel mainPanel;

		private Panel panelHeader;

		private Label label1;

		private Panel pnlMaintainPsize;

		private Label label10;

		private Label label12;

		private Button btnBack;

		private Button button1;

		private Button btnadd;

		private TextBox txtCounterNo;

		private DataGridView dataGridViewCounterMaster;

		private Label lblTotalRecords;

		private Label label2;

		private Button btnFirst;

		private Button btnLast;

		private Button btnPrevious;

		private Button btnNext;

		private Panel pnlHeader;

		private Panel pnlFooter;

		public BillCounterMaster()
		{
			// Controls are built only when _IsActive is the string "True". Otherwise the user only
			// sees a message naming the financial-year range.
			if (DataAccessClass._IsActive == "True")
			{
				this.InitializeComponent();
			}
			else
			{
				MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
			}
			this.objdal.SetGridViewFontSize(this.dataGridViewCounterMaster);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form from any focused control; the key still goes on to the base
			// handler.
			if (keyData == Keys.Escape)
			{
				base.Close();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
		}

		private void CounterMaster_Load(object sender, EventArgs e)
		{
			try
			{
				this.FYearId = this.objdal.FYearId;
				this.DisplayData("select * from BillCounterMaster where Flag='A'");
				this.objdal.CreateDtTransation();
			}
			catch (Exception ex)
			{
				DataAccessClass.SendExcepToDB(ex);
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void btnprounit_Click(object sender, EventArgs e)
		{
			try
			{
				this.pnlMaintainPsize.Visible = true;
				this.pnlMaintainPsize.Size = new System.Drawing.Size(1184, 560);
				this.label1.Text = "Maintain Product Size ";
				this.DisplayData("select * from BillCounterMaster where Flag='A'");
			}
			catch (Exception ex)
			{
				DataAccessClass.SendExcepToDB(ex);
			}
		}

		private void comprounit_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void addGridColumns()
		{
			// Setting ColumnCount to 3 when three columns already exist adds none, so each
			// DisplayData call just renames the same columns. CellClick reads the hidden CounterId
			// column by name.
			this.dataGridViewCounterMaster.ColumnCount = 3;
			this.dataGridViewCounterMaster.Columns[0].Name = "CounterId";
			this.dataGridViewCounterMaster.Columns[1].Name = "SR.NO";
			this.dataGridViewCounterMaster.Columns[2].Name = "COUNTER NO";
			this.dataGridViewCounterMaster.Columns[0].Visible = false;
		}

		/// <summary>
		/// Rebuilds the grid from qr and numbers rows from 1. For example, 3 result rows get SR.NO
		/// values 1, 2 and 3, and the total label shows "3".
		/// </summary>
		private void DisplayData(string qr)
		{
			try
			{
				this.dataGridViewCounterMaster.Rows.Clear();
				this.dataGridViewCounterMaster.Refresh();
				this.dt = this.objdal.GetDataTable(qr);
				int i = 1;
				this.lblTotalRecords.Text = this.dt.Rows.Count.ToString();
				// Columns must exist before Rows.Add; on the first call this creates them.
				this.addGridColumns();
				foreach (DataRow drw in this.dt.Rows)
				{
					this.dataGridViewCounterMaster.Rows.Add(new object[] { drw["BillCounterId"].ToString(), i, drw["BillCounterNo"].ToString() });
					i++;
				}
			}
			catch (Exception ex)
			{
				DataAccessClass.SendExcepToDB(ex);
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.clear();
		}

		private void btnadd_Click(object sender, EventArgs e)
		{
			try
			{
				// Empties the queue so only the statement built below is executed.
				this.objdal.dtTransaction.Clear();
				if (this.txtCounterNo.Text != string.Empty)
				{
					// Trims the text and doubles single quotes so it fits inside an N'...'
					// literal; for example A'1 becomes A''1. Text of only spaces passes the empty
					// check above and is saved as an empty string.
					string counterNo = this.txtCounterNo.Text.Trim().Replace("'", "''");
					// The button text sets the mode: "SAVE" inserts a row, and any other text
					// updates row srid.
					if (this.btnadd.Text == "SAVE")
					{
						// The duplicate check looks at every row, whatever its Flag.
						this.dt = this.objdal.GetDataTable("Select * from BillCounterMaster where BillCounterNo=N'" + counterNo + "'");
						if (this.dt.Rows.Count > 0)
						{
							MessageBox.Show("Counter No already exist.");
						}
						else
						{
							this.str = "Insert into BillCounterMaster(BillCounterNo,Flag)values(N'" + counterNo + "','A')";
							this.objdal.dtTransaction.Rows.Add(this.str);
							// A return value of zero or less is treated as failure.
							if (this.objdal.InsertUpdateDeleteData(this.objdal.dtTransaction) <= 0)
							{
								MessageBox.Show(MsgListClass.notSaved);
							}
							else
							{
								this.DisplayData("select * from BillCounterMaster where Flag='A'");
								this.clear();
								MessageBox.Show(MsgListClass.saved);
							}
						}
					}
					else
					{
						// Leaves out the selected row itself, so re-saving it with the same number
						// is allowed. For example, with srid 5 and "C1" unchanged, row 5 is
						// excluded and no conflict is found.
						this.dt = this.objdal.GetDataTable("Select * from BillCounterMaster where BillCounterId<>" + this.srid.ToString() + " and BillCounterNo=N'" + counterNo + "'");
						if (this.dt.Rows.Count > 0)
						{
							MessageBox.Show("Counter No already exist.");
						}
						else
						{
							this.str = "update BillCounterMaster set BillCounterNo=N'" + counterNo + "' " + DataAccessClass.UpdateUserIdDtTime + " where BillCounterId=" + this.srid.ToString() + " ";
							this.objdal.dtTransaction.Rows.Add(this.str);
							if (this.objdal.InsertUpdateDeleteData(this.objdal.dtTransaction) <= 0)
							{
								MessageBox.Show(MsgListClass.notUpdated);
							}
							else
							{
								MessageBox.Show(MsgListClass.updated);
								this.DisplayData("select * from BillCounterMaster where Flag='A'");
								this.clear();
							}
						}
					}
				}
				else
				{
					MessageBox.Show(MsgListClass.notFound);
				}
			}
			catch (Exception ex)
			{
				DataAccessClass.SendExcepToDB(ex);
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void dataGridViewCounterMaster_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A click on the header row gives RowIndex -1. Rows[-1] then throws, and the catch
				// below only logs it, with no message to the user.
				this.srid = Convert.ToInt32(this.dataGridViewCounterMaster.Rows[e.RowIndex].Cells["CounterId"].Value.ToString());
				this.txtCounterNo.Text = this.dataGridViewCounterMaster.Rows[e.RowIndex].Cells["COUNTER NO"].Value.ToString();
				this.btnadd.Text = "UPDATE";
			}
			catch (Exception ex)
			{
				DataAccessClass.SendExcepToDB(ex);
			}
		}

		private void txtprosize_KeyDown(object sender, KeyEventArgs e)
		{
			this.objdal.KeyDownToPressTab(sender, e);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void txtprosize_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.objdal.KeyPressForSingleQuoteRestriction(this.txtCounterNo, sender, e);
		}

		private void dataGridViewProSize_MouseHover(object sender, EventArgs e)
		{
			// Hovering over the grid switches it to full-row selection.
			this.dataGridViewCounterMaster.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			// Paging is done by GridViewPaging, which is passed the button that was pressed.
			this.objdal.GridViewPaging(this.dataGridViewCounterMaster, sender, e, this.btnFirst);
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			this.objdal.GridViewPaging(this.dataGridViewCounterMaster, sender, e, this.btnPrevious);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			this.objdal.GridViewPaging(this.dataGridViewCounterMaster, sender, e, this.btnNext);
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			this.objdal.GridViewPaging(this.dataGridViewCounterMaster, sender, e, this.btnLast);
		}

		private void clear()
		{
			// Returns the form to insert mode; the next save runs the SAVE branch.
			this.txtCounterNo.Text = string.Empty;
			this.btnadd.Text = "SAVE";
			this.txtCounterNo.Focus();
		}

		private void txtCounterNo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter filters active rows whose number contains the typed text; empty text
				// matches every active row. The total label then counts only the matches.
				this.str = "select * from BillCounterMaster  where BillCounterNo like'%" + this.txtCounterNo.Text.Replace("'", "''") + "%' AND  Flag='A'";
				this.DisplayData(this.str);
				this.txtCounterNo.Focus();
			}
		}

		private void txtCounterNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.objdal.KeyPressForSingleQuoteRestriction(sender, e);
		}

		private void BillCounterMaster_Load(object sender, EventArgs e)
		{
			try
			{
				this.FYearId = this.objdal.FYearId;
				// Adds the string column that btnadd_Click fills with Rows.Add(str); without it,
				// those adds have no column to fill.
				this.objdal.dtTransaction.Columns.Add("TransactionQuery", typeof(string));
				this.DisplayData("select * from BillCounterMaster where Flag='A'");
				this.objdal.CreateDtTransation();
				// Passes the title label, both panels and the grid to DynamicResolution for
				// sizing.
				this.objdal.DynamicResolution(this.label1, this.pnlHeader, this.pnlFooter, this.dataGridViewCounterMaster);
			}
			catch (Exception ex)
			{
				DataAccessClass.SendExcepToDB(ex);
				MessageBox.Show(ex.Message.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true and it was created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events: the button starts as "SAVE", the grid is
		/// read-only with no new-row line, and BillCounterMaster_Load is the handler attached to
		/// Load.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HotelAndBar_V1.BillCounterMaster));
			this.mainPanel = new Panel();
			this.panelHeader = new Panel();
			this.pnlMaintainPsize = new Panel();
			this.pnlFooter = new Panel();
			this.btnNext = new Button();
			this.btnPrevious = new Button();
			this.lblTotalRecords = new Label();
			this.btnLast = new Button();
			this.label2 = new Label();
			this.btnFirst = new Button();
			this.pnlHeader = new Panel();
			this.txtCounterNo = new TextBox();
			this.btnadd = new Button();
			this.button1 = new Button();
			this.btnBack = new Button();
			this.label12 = new Label();
			this.label10 = new Label();
			this.dataGridViewCounterMaster = new DataGridView();
			this.label1 = new Label();
			this.mainPanel.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.pnlMaintainPsize.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((ISupportInitialize)this.dataGridViewCounterMaster).BeginInit();
			base.SuspendLayout();
			this.mainPanel.BackColor = System.Drawing.Color.White;
			this.mainPanel.Controls.Add(this.panelHeader);
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(1364, 749);
			this.mainPanel.TabIndex = 0;
			this.panelHeader.BackColor = System.Drawing.Color.Teal;
			this.panelHeader.Controls.Add(this.pnlMaintainPsize);
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Dock = DockStyle.Top;
			this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(1364, 772);
			this.panelHeader.TabIndex = 0;
			this.pnlMaintainPsize.BackColor = System.Drawing.Color.White;
			this.pnlMaintainPsize.Controls.Add(this.pnlFooter);
			this.pnlMaintainPsize.Controls.Add(this.pnlHeader);
			this.pnlMaintainPsize.Controls.Add(this.dataGridViewCounterMaster);
			this.pnlMaintainPsize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlMaintainPsize.Location = new System.Drawing.Point(10, 39);
			this.pnlMaintainPsize.Name = "pnlMaintainPsize";
			this.pnlMaintainPsize.Size = new System.Drawing.Size(1342, 707);
			this.pnlMaintainPsize.TabIndex = 16;
			this.pnlFooter.Controls.Add(this.btnNext);
			this.pnlFooter.Controls.Add(this.btnPrevious);
			this.pnlFooter.Controls.Add(this.lblTotalRecords);
			this.pnlFooter.Controls.Add(this.btnLast);
			this.pnlFooter.Controls.Add(this.label2);
			this.pnlFooter.Controls.Add(this.btnFirst);
			this.pnlFooter.Location = new System.Drawing.Point(66, 495);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(825, 51);
			this.pnlFooter.TabIndex = 153;
			this.btnNext.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
			this.btnNext.FlatStyle = FlatStyle.Flat;
			this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnNext.Location = new System.Drawing.Point(473, 13);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(86, 23);
			this.btnNext.TabIndex = 146;
			this.btnNext.Text = "N&EXT";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new EventHandler(btnNext_Click);
			this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
			this.btnPrevious.FlatStyle = FlatStyle.Flat;
			this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPrevious.Location = new System.Drawing.Point(351, 13);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(86, 23);
			this.btnPrevious.TabIndex = 147;
			this.btnPrevious.Text = "&PRE";
			this.btnPrevious.UseVisualStyleBackColor = false;
			this.btnPrevious.Click += new EventHandler(btnPrevious_Click);
			this.lblTotalRecords.AutoSize = true;
			this.lblTotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTotalRecords.Location = new System.Drawing.Point(163, 17);
			this.lblTotalRecords.Name = "lblTotalRecords";
			this.lblTotalRecords.Size = new System.Drawing.Size(14, 13);
			this.lblTotalRecords.TabIndex = 151;
			this.lblTotalRecords.Text = "0";
			this.btnLast.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
			this.btnLast.FlatStyle = FlatStyle.Flat;
			this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnLast.Location = new System.Drawing.Point(596, 13);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new System.Drawing.Size(86, 23);
			this.btnLast.TabIndex = 148;
			this.btnLast.Text = "&LAST";
			this.btnLast.UseVisualStyleBackColor = false;
			this.btnLast.Click += new EventHandler(btnLast_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(53, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 13);
			this.label2.TabIndex = 150;
			this.label2.Text = "TOTAL RECORDS :";
			this.btnFirst.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
			this.btnFirst.FlatStyle = FlatStyle.Flat;
			this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnFirst.Location = new System.Drawing.Point(230, 13);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new System.Drawing.Size(86, 23);
			this.btnFirst.TabIndex = 149;
			this.btnFirst.Text = "&FIRST";
			this.btnFirst.UseVisualStyleBackColor = false;
			this.btnFirst.Click += new EventHandler(btnFirst_Click);
			this.pnlHeader.Controls.Add(this.txtCounterNo);
			this.pnlHeader.Controls.Add(this.btnadd);
			this.pnlHeader.Controls.Add(this.button1);
			this.pnlHeader.Controls.Add(this.btnBack);
			this.pnlHeader.Controls.Add(this.label12);
			this.pnlHeader.Controls.Add(this.label10);
			this.pnlHeader.Location = new System.Drawing.Point(66, 4);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(825, 127);
			this.pnlHeader.TabIndex = 152;
			this.txtCounterNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtCounterNo.Location = new System.Drawing.Point(337, 28);
			this.txtCounterNo.Name = "txtCounterNo";
			this.txtCounterNo.Size = new System.Drawing.Size(263, 26);
			this.txtCounterNo.TabIndex = 0;
			this.txtCounterNo.KeyDown += new KeyEventHandler(txtCounterNo_KeyDown);
			this.txtCounterNo.KeyPress += new KeyPressEventHandler(txtCounterNo_KeyPress);
			this.btnadd.BackColor = System.Drawing.Color.Teal;
			this.btnadd.FlatStyle = FlatStyle.Flat;
			this.btnadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnadd.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.btnadd.Location = new System.Drawing.Point(232, 71);
			this.btnadd.Name = "btnadd";
			this.btnadd.Size = new System.Drawing.Size(116, 35);
			this.btnadd.TabIndex = 1;
			this.btnadd.Text = "SAVE";
			this.btnadd.UseVisualStyleBackColor = false;
			this.btnadd.Click += new EventHandler(btnadd_Click);
			this.button1.BackColor = System.Drawing.Color.Teal;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.button1.Location = new System.Drawing.Point(383, 70);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(105, 35);
			this.button1.TabIndex = 3;
			this.button1.Text = "CLEAR";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(button1_Click);
			this.btnBack.BackColor = System.Drawing.Color.Teal;
			this.btnBack.FlatStyle = FlatStyle.Flat;
			this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnBack.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.btnBack.Location = new System.Drawing.Point(524, 69);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(97, 35);
			this.btnBack.TabIndex = 4;
			this.btnBack.Text = "&BACK";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(btnBack_Click);
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(172, 33);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(150, 16);
			this.label12.TabIndex = 22;
			this.label12.Text = "BILL COUNTER _NO";
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label10.ForeColor = System.Drawing.Color.Red;
			this.label10.Location = new System.Drawing.Point(605, 30);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 20);
			this.label10.TabIndex = 82;
			this.label10.Text = "*";
			this.dataGridViewCounterMaster.AllowUserToAddRows = false;
			this.dataGridViewCounterMaster.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridViewCounterMaster.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridViewCounterMaster.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridViewCounterMaster.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewCounterMaster.Location = new System.Drawing.Point(66, 137);
			this.dataGridViewCounterMaster.Name = "dataGridViewCounterMaster";
			this.dataGridViewCounterMaster.ReadOnly = true;
			this.dataGridViewCounterMaster.Size = new System.Drawing.Size(825, 352);
			this.dataGridViewCounterMaster.TabIndex = 5;
			this.dataGridViewCounterMaster.CellClick += new DataGridViewCellEventHandler(dataGridViewCounterMaster_CellClick);
			this.dataGridViewCounterMaster.MouseHover += new EventHandler(dataGridViewProSize_MouseHover);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(361, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(247, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "BILL COUNTER MASTER";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1364, 749);
			base.Controls.Add(this.mainPanel);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "BillCounterMaster";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "BILL COUNTER MASTER";
			base.WindowState = FormWindowState.Maximized;
			base.Load += new EventHandler(BillCounterMaster_Load);
			this.mainPanel.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.pnlMaintainPsize.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.pnlFooter.PerformLayout();
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((ISupportInitialize)this.dataGridViewCounterMaster).EndInit();
			base.ResumeLayout(false);
		}
	}
}
