using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using HotelAndBar_V1.Dataset;

namespace HotelAndBar_V1
{

	/// <summary>
	/// Ledger report over DayBook rows joined to SubHead. It shows a grid listing with paging and
	/// Excel export, and a Crystal report with opening credit and debit.
	/// </summary>
	public class CreditDebitReport : Form
	{
		public CreditDebitReport()
		{
			this.InitializeComponent();
			this.objdal.SetGridViewFontSize(this.dataGridViewReport);
		}

		private void bindSubhead()
		{
			// Returns one row per subhead name, with min(SubId) picking one id when a name
			// repeats. The placeholder row at index 0 has no SubId, and the filters treat the text
			// "--Select--" as no filter. With no rows, the combo is left unbound.
			DataTable dataTable = this.objdal.GetDataTable("Select Distinct min(SubId) as SubId,subhead from SubHead group by Subhead ORDER BY subhead ASC");
			if (dataTable.Rows.Count > 0)
			{
				DataRow dataRow = dataTable.NewRow();
				dataRow["subhead"] = "--Select--";
				dataTable.Rows.InsertAt(dataRow, 0);
				this.ddlSubhead.ValueMember = "SubId";
				this.ddlSubhead.DisplayMember = "subhead";
				this.ddlSubhead.DataSource = dataTable;
				this.ddlSubhead.Text = "--Select--";
			}
		}

		private void DayBookReport_Load(object sender, EventArgs e)
		{
			this.addDataGridHeaders();
			this.bindSubhead();
			this.bindDdlPaymode();
			this.setDateFormats();
			this.objdal.GridViewReadOnly(this.dataGridViewReport);
			this.objdal.DynamicResolution(this.label1, this.pnlHeader, this.pnlFooter, this.dataGridViewReport);
		}

		private void bindDdlPaymode()
		{
			try
			{
				this.ddlPaymode.Items.Clear();
				// Clears the designer's "--Select--" item. Here "Other" means every pay mode, and
				// both queries skip the Paymode filter for it.
				this.ddlPaymode.Items.Insert(0, "Other");
				this.ddlPaymode.Items.Insert(1, "By Cash");
				this.ddlPaymode.Items.Insert(2, "By Bank");
				this.ddlPaymode.Items.Insert(3, "By Cheque");
				this.ddlPaymode.Text = "Other";
			}
			catch (Exception)
			{
			}
		}

		private void fillGrid()
		{
			this.dataGridViewReport.Rows.Clear();
			this.dataGridViewReport.Refresh();
			DateTime startDate = this.dateTimePickerFromDate.Value.Date;
			DateTime endDate = this.dateTimePickerToDate.Value.Date;
			// Both values are cut to the date, so a one-day range is allowed.
			if (startDate > endDate)
			{
				MessageBox.Show("Please select valid date.");
				return;
			}
			if (!(this.dateTimePickerFromDate.Text != string.Empty) || !(this.dateTimePickerToDate.Text != string.Empty))
			{
				MessageBox.Show("Please select date.");
				return;
			}
			// Dates are written day first with slashes to match SQL Server style 103; changing one
			// format without the other swaps day and month. Only rows with Flag 'A' are listed.
			string sql = "select Dayid,subhead,d.AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,d.TransDt from DayBook d inner join subhead s on d.SubId=s.SubId where d.Flag='A' and d.TransDt between Convert(date,'" + startDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and Convert(date,'" + endDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)";
			if (this.ddlSubhead.Text != "--Select--")
            {
				sql = sql + " and d.subid=N'" + Convert.ToString(this.ddlSubhead.SelectedValue).Replace("'", "''") + "' ";
            }
			if (this.ddlPaymode.Text != "Other")
            {
				sql = sql + " and d.Paymode='" + this.ddlPaymode.Text.Replace("'", "''") + "' ";
            }
			sql += "  order by d.SubId asc";
			this.dt = this.objdal.GetDataTable(sql);
			this.lblTotalRecords.Text = this.dt.Rows.Count.ToString();
			if (this.dt.Rows.Count > 0)
			{
				foreach (DataRow dataRow in this.dt.Rows)
				{
					// Cell order must follow addDataGridHeaders; Dayid lands in the hidden SR.NO.
					// column.
					this.dataGridViewReport.Rows.Add(new object[]
					{
						dataRow["Dayid"].ToString(),
						dataRow["subhead"].ToString(),
						dataRow["AccType"].ToString(),
						dataRow["Amount"].ToString(),
						dataRow["Paymode"].ToString(),
						dataRow["Remark"].ToString()+"",
						dataRow["BankDtls"].ToString()+"",
						dataRow["ChequeDtls"].ToString()+"",
						Convert.ToDateTime(dataRow["TransDt"]).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
					});
				}
				// These names must match the column names set in addDataGridHeaders.
				string[] alignments = new string[]
				{
					"AMOUNT"
				};
				this.objdal.GridRightAlignmentColCell(this.dataGridViewReport, alignments);
				this.objdal.GridRightAlignmentColHeader(this.dataGridViewReport, alignments);
				alignments = new string[]
				{
					"SR.NO.",
					"TRANS DATE",
					"PAYMENT MODE"
				};
				this.objdal.GridMiddleAlignmentColCell(this.dataGridViewReport, alignments);
				this.objdal.GridMiddleAlignmentColHeader(this.dataGridViewReport, alignments);
				return;
			}
			MessageBox.Show("Record not found.");
		}

		private void btnGenerateReport_Click(object sender, EventArgs e)
		{
			this.fillGrid();
		}

		private void addDataGridHeaders()
		{
			this.dataGridViewReport.ColumnCount = 9;
			this.dataGridViewReport.Columns[0].Name = "SR.NO.";
			this.dataGridViewReport.Columns[1].Name = "ACCOUNT NAME";
			this.dataGridViewReport.Columns[2].Name = "ACCOUNT TYPE";
			this.dataGridViewReport.Columns[3].Name = "AMOUNT";
			this.dataGridViewReport.Columns[4].Name = "PAYMENT MODE";
			this.dataGridViewReport.Columns[5].Name = "REMARK";
			this.dataGridViewReport.Columns[6].Name = "BANK DTLS";
			this.dataGridViewReport.Columns[7].Name = "CHEQUE DTLS";
			this.dataGridViewReport.Columns[8].Name = "TRANS DATE";
			this.dataGridViewReport.Columns[0].Visible = false;
		}

		private void setDateFormats()
		{
			this.dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
			this.dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
			// Picker text is reused as the report captions and as the date range in getQuoData's
			// ledger query, so this format reaches both.
			this.dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
			this.dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (this.dataGridViewReport.Rows.Count == 0)
			{
				MessageBox.Show("Record not found. !");
				return;
			}
			string exeFolder = System.Windows.Forms.Application.StartupPath;
			string reportPath = Path.Combine(exeFolder, "Report\\CreditDebitRpt.rpt");
			this.rd.Load(reportPath);
			DayBookReport dayBookReport = new DayBookReport();
			// getQuoData sets profit and loss, so it must run before those report fields are
			// filled. It returns null after showing its own message.
			DayBookDataSet dataSource = this.getQuoData();
			if (dataSource == null)
			{
				return;
			}
			// Text2, Text6, Text11 and Text13 in Section1, and the crB4dt and drB4dt formulas, are
			// names inside CreditDebitRpt.rpt and must match it.
			TextObject fromDateText = (TextObject)this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text2"];
			fromDateText.Text = this.dateTimePickerFromDate.Text;
			TextObject toDateText = (TextObject)this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text6"];
			toDateText.Text = this.dateTimePickerToDate.Text;
			TextObject profitText = (TextObject)this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text11"];
			profitText.Text = this.profit;
			this.rd.DataDefinition.FormulaFields["crB4dt"].Text = "'" + Convert.ToDecimal(profitText.Text).ToString() + "'";
			TextObject lossText = (TextObject)this.rd.ReportDefinition.Sections["Section1"].ReportObjects["Text13"];
			lossText.Text = this.loss;
			this.rd.DataDefinition.FormulaFields["drB4dt"].Text = "'" + Convert.ToDecimal(lossText.Text).ToString() + "'";
			this.rd.Database.Tables[0].SetDataSource(dataSource);
			new ReportViewer(this.rd).Show();
		}

		private DayBookDataSet getQuoData()
		{
			try
			{
				this.fromDate = this.dateTimePickerFromDate.Text;
				this.toDate = this.dateTimePickerToDate.Text;
				DateTime startDate = this.dateTimePickerFromDate.Value.Date;
				// When the start is 1 April, this end falls on 31 March, before the window start.
				// No rows are then summed, and both figures become 0.00.
				this.OBlDate = startDate.AddDays(-1.0).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
				DateTime endDate = this.dateTimePickerToDate.Value.Date;
				string startMonth = startDate.Month.ToString();
				string startYear = startDate.Year.ToString();
				string endMonth = endDate.Month.ToString();
				string endYear = endDate.Year.ToString();
				// The opening-balance window runs from 1 April of the financial year holding the
				// start date to the day before the start. Accepted ranges are: both dates in April
				// to December of one year, both in January to March of one year (the window then
				// starts in the previous year), or April to December of year Y through January to
				// March of Y+1. Any other range, such as February to May of one year, is refused.
				// Example: a start of 10/01/Y gives a window of 01/04/(Y-1) to 09/01/Y.
				if (Convert.ToInt32(startYear) <= Convert.ToInt32(endYear))
				{
					int previousYear = 0;
					if (Convert.ToInt32(startYear) == Convert.ToInt32(endYear) && startMonth != "1" && startMonth != "2" && startMonth != "3" && endMonth != "1" && endMonth != "2" && endMonth != "3")
					{
						this.OBfDate = "01/04/" + startYear;
					}
					else
					{
						if (Convert.ToInt32(startYear) == Convert.ToInt32(endYear) && (startMonth == "1" || startMonth == "2" || startMonth == "3") && (endMonth == "1" || endMonth == "2" || endMonth == "3"))
						{
							previousYear = Convert.ToInt32(startYear) - 1;
							this.OBfDate = "01/04/" + previousYear.ToString();
						}
						else
						{
							if (Convert.ToInt32(endYear) - Convert.ToInt32(startYear) == 1 && (startMonth == "4" || startMonth == "5" || startMonth == "6" || startMonth == "7" || startMonth == "8" || startMonth == "9" || startMonth == "10" || startMonth == "11" || startMonth == "12") && (endMonth == "1" || endMonth == "2" || endMonth == "3"))
							{
								this.OBfDate = "01/04/" + startYear;
							}
							else
							{
								MessageBox.Show(" select Proper financial year.");
								return null;
							}
						}
					}
					string ledgerQuery = "";
					string filter = "";
					if (this.ddlSubhead.Text != "--Select--")
					{
						filter = filter + " and SubId=N'" + Convert.ToString(this.ddlSubhead.SelectedValue).Replace("'", "''") + "' ";
					}
					if (this.ddlPaymode.Text != "Other")
					{
						filter = filter + " and Paymode='" + this.ddlPaymode.Text.Replace("'", "''") + "' ";
					}
					this.credit = this.clscom.getvalue("select sum(Amount) as Credit   from Daybook WHERE flag='A' and TransDt BETWEEN Convert(DATE,'" + this.OBfDate + "',103) AND Convert(DATE,'" + this.OBlDate + "',103) AND AccType='Credit' " + filter + " ");
					if (this.credit == "")
					{
						this.credit = "0.00";
					}
					this.debit = this.clscom.getvalue("select sum(Amount) as Debit   from Daybook WHERE flag='A' and TransDt BETWEEN Convert(DATE,'" + this.OBfDate + "',103) AND Convert(DATE,'" + this.OBlDate + "',103) AND AccType='Debit' " + filter + " ");
					if (this.debit == "")
					{
						this.debit = "0.00";
					}
					// Per-subhead debit and credit totals for the chosen range, filtered by the
					// same subhead and pay mode as the opening figures.
					ledgerQuery = "SELECT SubHead, SUM(HRS_A) Debit, SUM(HRS_B)Credit FROM(SELECT SubHead,d.TransDt,Paymode,Flag,CASE WHEN d.AccType = 'Debit' THEN Amount ELSE 0 END HRS_A,CASE WHEN d.AccType = 'Credit' THEN Amount ELSE 0 END HRS_B,d.SubId FROM DayBook d inner join SubHead s on d.SubId=s.SubId) A where flag='A' and TransDt BETWEEN Convert(DATE,'" + this.fromDate + "',103) AND Convert(DATE,'" + this.toDate + "',103) " + filter + " GROUP BY SubHead";
					// Only one of profit and loss is non-zero. Credit 500 and debit 200 give
					// profit 300 and loss 0.00; debit 500 and credit 200 give loss 300.
					if (Convert.ToDecimal(this.credit) > Convert.ToDecimal(this.debit))
					{
						this.profit = Convert.ToString(Convert.ToDecimal(this.credit) - Convert.ToDecimal(this.debit));
						if (this.profit == "")
						{
							this.profit = "0.00";
						}
						this.loss = "0.00";
					}
					else
					{
						this.loss = Convert.ToString(Convert.ToDecimal(this.debit) - Convert.ToDecimal(this.credit));
						if (this.loss == "")
						{
							this.loss = "0.00";
						}
						this.profit = "0.00";
					}
					SqlConnection selectConnection = new SqlConnection(CommonUtility.sDecrpt);
					selectConnection.Open();
					SqlCommand sqlCommand = new SqlCommand(ledgerQuery, selectConnection);
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
					sqlDataAdapter.SelectCommand = sqlCommand;
					this.dsPro = new DayBookDataSet();
					// The report binds its first table to this set, which is filled under the name
					// Deb.
					sqlDataAdapter.Fill(this.dsPro, "Deb");
					selectConnection.Close();
				}
				else
				{
					MessageBox.Show("Please select date.");
					return null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
				return null;
			}
			return this.dsPro;
		}

		private void ddlaccname_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Swallows the apostrophe key in the combo.
			if (e.KeyChar == '\'')
			{
				e.Handled = true;
			}
		}

		private void ddlaccname_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter moves focus as Tab does.
				SendKeys.Send("{TAB}");
			}
		}

		private void dataGridViewReport_MouseHover(object sender, EventArgs e)
		{
			this.dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			try
			{
				this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnFirst);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			try
			{
				this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnPrevious);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			try
			{
				this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnNext);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			try
			{
				this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnLast);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			this.objdal.ExportGridToExcel(this.dataGridViewReport, this.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainPanel = new Panel();
			this.panelItemControls = new Panel();
			this.pnlFooter = new Panel();
			this.btnNext = new Button();
			this.btnPrevious = new Button();
			this.lblTotalRecords = new Label();
			this.btnLast = new Button();
			this.label9 = new Label();
			this.btnFirst = new Button();
			this.pnlHeader = new Panel();
			this.lblToDate = new Label();
			this.btnGenerateReport = new Button();
			this.dateTimePickerToDate = new DateTimePicker();
			this.btnPrint = new Button();
			this.dateTimePickerFromDate = new DateTimePicker();
			this.lblFromDate = new Label();
			this.ddlPaymode = new ComboBox();
			this.label3 = new Label();
			this.label4 = new Label();
			this.ddlSubhead = new ComboBox();
			this.dataGridViewReport = new DataGridView();
			this.panelHeader = new Panel();
			this.label1 = new Label();
			this.btnExport = new Button();
			this.mainPanel.SuspendLayout();
			this.panelItemControls.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((ISupportInitialize)this.dataGridViewReport).BeginInit();
			this.panelHeader.SuspendLayout();
			base.SuspendLayout();
			this.mainPanel.Controls.Add(this.panelItemControls);
			this.mainPanel.Controls.Add(this.panelHeader);
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.Location = new Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new Size(1370, 749);
			this.mainPanel.TabIndex = 0;
			this.panelItemControls.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.panelItemControls.BackColor = Color.WhiteSmoke;
			this.panelItemControls.Controls.Add(this.pnlFooter);
			this.panelItemControls.Controls.Add(this.pnlHeader);
			this.panelItemControls.Controls.Add(this.dataGridViewReport);
			this.panelItemControls.Location = new Point(9, 32);
			this.panelItemControls.Name = "panelItemControls";
			this.panelItemControls.Size = new Size(1346, 772);
			this.panelItemControls.TabIndex = 0;
			this.pnlFooter.Controls.Add(this.btnNext);
			this.pnlFooter.Controls.Add(this.btnPrevious);
			this.pnlFooter.Controls.Add(this.lblTotalRecords);
			this.pnlFooter.Controls.Add(this.btnLast);
			this.pnlFooter.Controls.Add(this.label9);
			this.pnlFooter.Controls.Add(this.btnFirst);
			this.pnlFooter.Location = new Point(10, 548);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new Size(930, 39);
			this.pnlFooter.TabIndex = 2;
			this.btnNext.BackColor = Color.FromArgb(255, 128, 255);
			this.btnNext.FlatStyle = FlatStyle.Flat;
			this.btnNext.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnNext.ForeColor = SystemColors.ControlText;
			this.btnNext.Location = new Point(580, 6);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(86, 23);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "N&EXT";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += this.btnNext_Click;
			this.btnPrevious.BackColor = Color.FromArgb(255, 128, 255);
			this.btnPrevious.FlatStyle = FlatStyle.Flat;
			this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnPrevious.ForeColor = SystemColors.ControlText;
			this.btnPrevious.Location = new Point(447, 6);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new Size(86, 23);
			this.btnPrevious.TabIndex = 1;
			this.btnPrevious.Text = "&PRE";
			this.btnPrevious.UseVisualStyleBackColor = false;
			this.btnPrevious.Click += this.btnPrevious_Click;
			this.lblTotalRecords.AutoSize = true;
			this.lblTotalRecords.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTotalRecords.ForeColor = SystemColors.ControlText;
			this.lblTotalRecords.Location = new Point(172, 9);
			this.lblTotalRecords.Name = "lblTotalRecords";
			this.lblTotalRecords.Size = new Size(14, 13);
			this.lblTotalRecords.TabIndex = 185;
			this.lblTotalRecords.Text = "0";
			this.btnLast.BackColor = Color.FromArgb(255, 128, 255);
			this.btnLast.FlatStyle = FlatStyle.Flat;
			this.btnLast.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnLast.ForeColor = SystemColors.ControlText;
			this.btnLast.Location = new Point(698, 6);
			this.btnLast.Name = "btnLast";
			this.btnLast.Size = new Size(86, 23);
			this.btnLast.TabIndex = 2;
			this.btnLast.Text = "&LAST";
			this.btnLast.UseVisualStyleBackColor = false;
			this.btnLast.Click += this.btnLast_Click;
			this.label9.AutoSize = true;
			this.label9.ForeColor = SystemColors.ControlText;
			this.label9.Location = new Point(62, 9);
			this.label9.Name = "label9";
			this.label9.Size = new Size(104, 13);
			this.label9.TabIndex = 184;
			this.label9.Text = "TOTAL RECORDS :";
			this.btnFirst.BackColor = Color.FromArgb(255, 128, 255);
			this.btnFirst.FlatStyle = FlatStyle.Flat;
			this.btnFirst.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnFirst.ForeColor = SystemColors.ControlText;
			this.btnFirst.Location = new Point(337, 6);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.Size = new Size(86, 23);
			this.btnFirst.TabIndex = 3;
			this.btnFirst.Text = "&FIRST";
			this.btnFirst.UseVisualStyleBackColor = false;
			this.btnFirst.Click += this.btnFirst_Click;
			this.pnlHeader.Controls.Add(this.btnExport);
			this.pnlHeader.Controls.Add(this.lblToDate);
			this.pnlHeader.Controls.Add(this.btnGenerateReport);
			this.pnlHeader.Controls.Add(this.dateTimePickerToDate);
			this.pnlHeader.Controls.Add(this.btnPrint);
			this.pnlHeader.Controls.Add(this.dateTimePickerFromDate);
			this.pnlHeader.Controls.Add(this.lblFromDate);
			this.pnlHeader.Controls.Add(this.ddlPaymode);
			this.pnlHeader.Controls.Add(this.label3);
			this.pnlHeader.Controls.Add(this.label4);
			this.pnlHeader.Controls.Add(this.ddlSubhead);
			this.pnlHeader.Location = new Point(10, 4);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new Size(930, 131);
			this.pnlHeader.TabIndex = 0;
			this.lblToDate.AutoSize = true;
			this.lblToDate.BackColor = Color.Transparent;
			this.lblToDate.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblToDate.Location = new Point(455, 17);
			this.lblToDate.Name = "lblToDate";
			this.lblToDate.Size = new Size(76, 17);
			this.lblToDate.TabIndex = 43;
			this.lblToDate.Text = "TO DATE";
			this.btnGenerateReport.BackColor = Color.Teal;
			this.btnGenerateReport.FlatStyle = FlatStyle.Flat;
			this.btnGenerateReport.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnGenerateReport.ForeColor = SystemColors.HighlightText;
			this.btnGenerateReport.Location = new Point(216, 88);
			this.btnGenerateReport.Name = "btnGenerateReport";
			this.btnGenerateReport.Size = new Size(183, 35);
			this.btnGenerateReport.TabIndex = 4;
			this.btnGenerateReport.Text = "&GENERATE REPORT";
			this.btnGenerateReport.UseVisualStyleBackColor = false;
			this.btnGenerateReport.Click += this.btnGenerateReport_Click;
			this.dateTimePickerToDate.Location = new Point(591, 14);
			this.dateTimePickerToDate.Name = "dateTimePickerToDate";
			this.dateTimePickerToDate.Size = new Size(236, 20);
			this.dateTimePickerToDate.TabIndex = 1;
			this.btnPrint.BackColor = Color.Teal;
			this.btnPrint.FlatStyle = FlatStyle.Flat;
			this.btnPrint.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnPrint.ForeColor = SystemColors.HighlightText;
			this.btnPrint.Location = new Point(432, 88);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new Size(155, 35);
			this.btnPrint.TabIndex = 5;
			this.btnPrint.Text = "&PRINT";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += this.btnPrint_Click;
			this.dateTimePickerFromDate.Location = new Point(203, 13);
			this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
			this.dateTimePickerFromDate.Size = new Size(236, 20);
			this.dateTimePickerFromDate.TabIndex = 0;
			this.lblFromDate.AutoSize = true;
			this.lblFromDate.BackColor = Color.Transparent;
			this.lblFromDate.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblFromDate.Location = new Point(67, 17);
			this.lblFromDate.Name = "lblFromDate";
			this.lblFromDate.Size = new Size(98, 17);
			this.lblFromDate.TabIndex = 42;
			this.lblFromDate.Text = "FROM DATE";
			this.ddlPaymode.FormattingEnabled = true;
			this.ddlPaymode.Items.AddRange(new object[]
			{
				"--Select--"
			});
			this.ddlPaymode.Location = new Point(591, 50);
			this.ddlPaymode.Name = "ddlPaymode";
			this.ddlPaymode.Size = new Size(236, 21);
			this.ddlPaymode.TabIndex = 3;
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(67, 50);
			this.label3.Name = "label3";
			this.label3.Size = new Size(129, 17);
			this.label3.TabIndex = 47;
			this.label3.Text = "SUBHEAD NAME";
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label4.Location = new Point(455, 50);
			this.label4.Name = "label4";
			this.label4.Size = new Size(131, 17);
			this.label4.TabIndex = 49;
			this.label4.Text = "PAYMENT MODE";
			this.ddlSubhead.FormattingEnabled = true;
			this.ddlSubhead.Location = new Point(203, 48);
			this.ddlSubhead.Name = "ddlSubhead";
			this.ddlSubhead.Size = new Size(236, 21);
			this.ddlSubhead.TabIndex = 2;
			this.dataGridViewReport.AllowUserToAddRows = false;
			this.dataGridViewReport.AllowUserToDeleteRows = false;
			this.dataGridViewReport.AllowUserToOrderColumns = true;
			this.dataGridViewReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewReport.Location = new Point(10, 141);
			this.dataGridViewReport.Name = "dataGridViewReport";
			this.dataGridViewReport.Size = new Size(930, 404);
			this.dataGridViewReport.TabIndex = 1;
			this.dataGridViewReport.MouseHover += this.dataGridViewReport_MouseHover;
			this.panelHeader.BackColor = Color.Teal;
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Dock = DockStyle.Top;
			this.panelHeader.ForeColor = SystemColors.HighlightText;
			this.panelHeader.Location = new Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new Size(1370, 804);
			this.panelHeader.TabIndex = 2;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(399, 3);
			this.label1.Name = "label1";
			this.label1.Size = new Size(213, 26);
			this.label1.TabIndex = 3;
			this.label1.Text = "LEDGER REPORT";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.btnExport.BackColor = Color.Teal;
			this.btnExport.FlatStyle = FlatStyle.Flat;
			this.btnExport.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnExport.ForeColor = SystemColors.HighlightText;
			this.btnExport.Location = new Point(623, 88);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new Size(113, 35);
			this.btnExport.TabIndex = 6;
			this.btnExport.Text = "&EXPORT";
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += this.btnExport_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(1370, 749);
			base.Controls.Add(this.mainPanel);
			base.Name = "CreditDebitReport";
			this.Text = "LEDGER REPORT";
			base.WindowState = FormWindowState.Maximized;
			base.Load += this.DayBookReport_Load;
			this.mainPanel.ResumeLayout(false);
			this.panelItemControls.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.pnlFooter.PerformLayout();
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((ISupportInitialize)this.dataGridViewReport).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			base.ResumeLayout(false);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form, and the key still goes to the base handler.
			if (keyData == Keys.Escape)
			{
				this.Close();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private string query = "";

		private string fromDate;

		private string toDate;

		private string credit;

		private string debit;

		private string profit = "";

		private string loss = "";

		private string OBfDate = "";

		private string OBlDate = "";

		private DataTable dt = new DataTable();

		private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();

		private ReportDocument rd = new ReportDocument();

		private DayBookDataSet dsPro;

		private CommonUtility clscom = new CommonUtility();

		private IContainer components = null;

		private Panel mainPanel;

		private Panel panelHeader;

		private Panel panelItemControls;

		private Label label1;

		private DataGridView dataGridViewReport;

		private Label label4;

		private ComboBox ddlSubhead;

		private Label label3;

		private ComboBox ddlPaymode;

		private Label lblFromDate;

		private DateTimePicker dateTimePickerFromDate;

		private Button btnPrint;

		private Label lblToDate;

		private DateTimePicker dateTimePickerToDate;

		private Button btnGenerateReport;

		private Button btnFirst;

		private Button btnLast;

		private Button btnPrevious;

		private Button btnNext;

		private Label lblTotalRecords;

		private Label label9;
		private Panel pnlHeader;
		private Panel pnlFooter;
		private Button btnExport;
	}
}
