/*
 * Builds and drives a table-selection screen inside pnlGUI_Table: two mode radio buttons, a
 * table-number box, merge and clear buttons, one group box of table buttons for each row of
 * SectionDtls, and a grid that collects the open bills to be merged. In merge mode, clicking a
 * table button looks up that table's open bill for BillTimeDate and adds its lines to the grid.
 * The merge button then folds every bill in the grid into the one with the highest bill id, moves
 * it to the typed table, and repaints the table buttons by status. The fields gbLocationY and str
 * are shared between methods: mainmenu and SubMenu both advance gbLocationY to stack controls
 * vertically. mainmenu must run first because it creates the controls the click handlers use. Two
 * helpers load per-category and per-group sales totals for a date range.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using DataAccessLayer;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        #region TABLE
        /// <summary>
        /// Creates all table-screen controls in pnlGUI_Table, starting at the current gbLocationY.
        /// gbLocationY is not reset here, so each section box and the grid are placed below
        /// whatever that field already holds. Errors are logged with SendExcepToDB and shown as a
        /// message box.
        /// </summary>
        public void mainmenu(string favouriteMenu)
        {
            try
            {
                int FormWidth = 0;
                FormWidth = Screen.PrimaryScreen.WorkingArea.Width;

                // The content width leaves 200 px of screen width unused, and the left edge
                // centres it. For example, a 1366 px screen gives ContWidth 1166 and a left edge
                // of 683 - 583 = 100.
                int ContWidth = FormWidth - 200;
                int ContHeight = 200;

                int ContPanelLocationX;

                ContPanelLocationX = FormWidth / 2 - ContWidth / 2;
                pnlGUI_Table.AutoScroll = true;
                pnlGUI_Table.BackColor = Color.WhiteSmoke;

                int tabIndex = 0;


                tabIndex++;
                // The normal-billing radio is created hidden. Merge mode is checked below, so the
                // screen always opens in merge mode. ButtonClickRadioButton tells the two radios
                // apart by the Name strings set here.
                rdNormalBilling = new RadioButton();
                rdNormalBilling.Name = "rd0000normal";
                rdNormalBilling.Text = "&NORMAL";
                rdNormalBilling.TabIndex = tabIndex;
                rdNormalBilling.Location = new Point((ContPanelLocationX + 50), 2);
                rdNormalBilling.BackColor = Color.Transparent;
                rdNormalBilling.Visible = false;
                rdNormalBilling.Click += new EventHandler(ButtonClickRadioButton);
                pnlGUI_Table.Controls.Add(rdNormalBilling);

                tabIndex++;
                rdTableMerge = new RadioButton();
                rdTableMerge.Name = "rd0000merge";
                rdTableMerge.Text = "TABLE &MERGE";
                rdTableMerge.TabIndex = tabIndex;
                rdTableMerge.Location = new Point((ContPanelLocationX + 200), 2);
                rdTableMerge.BackColor = Color.Transparent;
                rdTableMerge.Click += new EventHandler(ButtonClickRadioButton);
                rdTableMerge.Checked = true;
                pnlGUI_Table.Controls.Add(rdTableMerge);

                Label lblTableNo = new Label();
                lblTableNo.Text = "TABLE NO";
                lblTableNo.Location = new Point((ContPanelLocationX + 350), 7);
                pnlGUI_Table.Controls.Add(lblTableNo);


                tabIndex++;
                txtTableNoMain = new TextBox();
                txtTableNoMain.TabIndex = tabIndex;
                txtTableNoMain.Size = new System.Drawing.Size(100, 26);
                txtTableNoMain.Location = new System.Drawing.Point((ContPanelLocationX + 470), 7);
                txtTableNoMain.CharacterCasing = CharacterCasing.Upper;
                pnlGUI_Table.Controls.Add(txtTableNoMain);

                // Hands the text box to the data layer, along with the TableDtls table and tableNo
                // column.
                objdal.AutoComplete(txtTableNoMain, "tableNo", "TableDtls");

                tabIndex++;
                btnMergeMultiTable = new Button();
                btnMergeMultiTable.Text = "MERGE M&ULTIPLE TABLE";
                btnMergeMultiTable.TabIndex = tabIndex;
                btnMergeMultiTable.Size = new System.Drawing.Size(200, 26);
                btnMergeMultiTable.Location = new System.Drawing.Point((ContPanelLocationX + 580), 5);
                btnMergeMultiTable.BackColor = Color.Transparent;
                btnMergeMultiTable.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btnMergeMultiTable.UseVisualStyleBackColor = false;
                btnMergeMultiTable.ForeColor = SystemColors.HighlightText;
                btnMergeMultiTable.BackColor = Color.Teal;
                btnMergeMultiTable.FlatStyle = FlatStyle.Flat;
                btnMergeMultiTable.Click += new EventHandler(ButtonClickMergeTables);
                pnlGUI_Table.Controls.Add(btnMergeMultiTable);


                tabIndex++;
                btnCleanData = new Button();
                btnCleanData.Text = "&CLEAR";
                btnCleanData.TabIndex = tabIndex;
                btnCleanData.Size = new System.Drawing.Size(80, 26);
                btnCleanData.Location = new System.Drawing.Point((ContPanelLocationX + 850), 5);
                btnCleanData.BackColor = Color.Transparent;
                btnCleanData.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btnCleanData.UseVisualStyleBackColor = false;
                btnCleanData.ForeColor = SystemColors.HighlightText;
                btnCleanData.BackColor = Color.Teal;
                btnCleanData.FlatStyle = FlatStyle.Flat;
                btnCleanData.Click += new EventHandler(ButtonClickClean);
                pnlGUI_Table.Controls.Add(btnCleanData);

                // str is a form-level field that other handlers also overwrite. Each SectionDtls
                // row becomes one group box.
                str = "Select * from SectionDtls";
                MainMnudt = objdal.GetDataTable(str);

                foreach (DataRow dr in MainMnudt.Rows)
                {
                    tabIndex++;
                    gbMainMenu = new GroupBox();
                    // The leading "&" makes the first character of the section name the group
                    // box's keyboard access key.
                    gbMainMenu.Text = "&" + dr["SecName"].ToString();
                    gbMainMenu.TabIndex = tabIndex;
                    gbMainMenu.Size = new System.Drawing.Size(ContWidth, ContHeight);
                    // gbLocationY is advanced inside SubMenu after each box is filled, so every
                    // section box starts below the previous one.
                    gbMainMenu.Location = new System.Drawing.Point(ContPanelLocationX, gbLocationY);
                    gbMainMenu.BackColor = Color.Transparent;

                    pnlGUI_Table.Controls.Add(gbMainMenu);

                    // The section's secNo selects which TableDtls rows become buttons inside this
                    // box.
                    SubMenu(gbMainMenu, dr["secNo"].ToString(), "", false);
                }

                //Add Merge DataGridView
                tabIndex++;
                // The merge grid sits just below the last section box. Other handlers find its
                // columns by name, and that lookup ignores case, so "TableNO", "TableNo" and
                // "billid" all resolve to the columns defined here.
                gvMergeMultiTable = new DataGridView();
                gvMergeMultiTable.TabIndex = tabIndex;
                gvMergeMultiTable.Size = new Size(750, 224);
                gvMergeMultiTable.Location = new Point((ContPanelLocationX + 50), gbLocationY + 5);
                gvMergeMultiTable.AllowUserToAddRows = false;
                gvMergeMultiTable.RowHeadersVisible = false;
                gvMergeMultiTable.ReadOnly = true;
                gvMergeMultiTable.AllowUserToOrderColumns = false;
                gvMergeMultiTable.ColumnCount = 11;
                gvMergeMultiTable.Columns[0].Name = "ITEMCODE";
                gvMergeMultiTable.Columns[1].Name = "ITEMNAME";
                gvMergeMultiTable.Columns[2].Name = "UOM";
                gvMergeMultiTable.Columns[3].Name = "DESC";
                gvMergeMultiTable.Columns[4].Name = "RATE";
                gvMergeMultiTable.Columns[5].Name = "QTY";
                gvMergeMultiTable.Columns[6].Name = "GSTR";
                gvMergeMultiTable.Columns[7].Name = "AMOUNT";
                gvMergeMultiTable.Columns[8].Name = "BILLID";
                gvMergeMultiTable.Columns[9].Name = "CATAGORYNAME";
                gvMergeMultiTable.Columns[10].Name = "TABLENO";
                // BILLID and CATAGORYNAME are hidden but still hold values. The merge step reads
                // BILLID to choose which bill survives.
                gvMergeMultiTable.Columns["BILLID"].Visible = false;
                gvMergeMultiTable.Columns["CATAGORYNAME"].Visible = false;
                gvMergeMultiTable.Columns["ITEMCODE"].Width = 60;
                gvMergeMultiTable.Columns["ITEMNAME"].Width = 208;
                gvMergeMultiTable.Columns["UOM"].Width = 60;
                gvMergeMultiTable.Columns["DESC"].Width = 60;
                gvMergeMultiTable.Columns["RATE"].Width = 60;
                gvMergeMultiTable.Columns["QTY"].Width = 60;
                gvMergeMultiTable.Columns["QTY"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gvMergeMultiTable.Columns["RATE"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gvMergeMultiTable.Columns["AMOUNT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                pnlGUI_Table.Controls.Add(gvMergeMultiTable);

                // Makes every column unsortable and read-only, so rows stay in the order they were
                // added. The merge validation depends on that order, because it inspects the first
                // row and null-TableNo rows in sequence.
                for (int i = 0; i < gvMergeMultiTable.Columns.Count; i++)
                {
                    gvMergeMultiTable.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    gvMergeMultiTable.Columns[i].ReadOnly = true;
                }

                gvMergeMultiTable.ColumnHeaderMouseClick += GridView_ColumnHeaderMouseClick;

                // The running-amount panels go 180 px right of the grid's 750 px width, at x =
                // 930, with pnlRunnigAmt3 stacked directly under pnlRunnigAmt2.
                pnlRunnigAmt2.Location = new System.Drawing.Point(gvMergeMultiTable.Width + 180, gbLocationY + 5);
                pnlRunnigAmt3.Location = new System.Drawing.Point(gvMergeMultiTable.Width + 180, gbLocationY + pnlRunnigAmt2.Height + 5);

                // Moves gbLocationY past the 224 px grid. Each total label and the summary button
                // is shifted 100 px left of its current X, so each call of this method shifts them
                // again.
                gbLocationY = gbLocationY + gvMergeMultiTable.Height;
                pnlGuiLabelTotalQty.Location = new System.Drawing.Point(pnlGuiLabelTotalQty.Location.X - 100, gbLocationY + 5);
                pnlGuiLabelSumQty.Location = new System.Drawing.Point(pnlGuiLabelSumQty.Location.X - 100, gbLocationY + 5);
                pnlGuiLabelTotalAmt.Location = new System.Drawing.Point(pnlGuiLabelTotalAmt.Location.X - 100, gbLocationY + 5);
                pnlGuiLabelSumAmt.Location = new System.Drawing.Point(pnlGuiLabelSumAmt.Location.X - 100, gbLocationY + 5);
                btnShowSummary.Location = new System.Drawing.Point(btnShowSummary.Location.X - 100, gbLocationY + 5);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Attaches a balloon tooltip to a table button, showing its text with "&amp;" removed. For
        /// example, "T&amp;1" displays as "T1", because "&amp;" only marks the access key. A new
        /// ToolTip is created for every button. Delays are in milliseconds: the tip appears after
        /// 100 ms and hides after 5 s.
        /// </summary>
        private void menuToolTip(Button btnName)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.ToolTipTitle = "Table No";
            tooltip.UseFading = true;
            tooltip.UseAnimation = true;
            tooltip.IsBalloon = true;
            tooltip.ShowAlways = true;
            tooltip.AutoPopDelay = 5000;
            tooltip.InitialDelay = 100;
            tooltip.ReshowDelay = 100;
            tooltip.SetToolTip(btnName, btnName.Text.Replace("&", ""));
        }

        /// <summary>
        /// Fills one section group box with a button for each TableDtls row whose SecNo equals
        /// submenu, six per row. It then resizes the box to fit and advances gbLocationY so the
        /// next box starts below it.
        /// </summary>
        public void SubMenu(GroupBox mnu, string submenu, string favouriteMenu, bool AddTopFavouriteManu)
        {
            try
            {
                // Button width is one sixth of the box less 100 px. For example, a 1166 px box
                // gives 194 - 100 = 94 px buttons. Each column step is then ContWidth + 100 = 194
                // px from x = 50, so the sixth button ends at 1020 + 94 = 1114 px.
                int ContWidth = mnu.Width / 6 - 100;
                int ContHeight = 50;
                // The height set above is replaced by the form-level HeightFromContLayout, which
                // therefore decides both button height and row spacing.
                ContHeight = HeightFromContLayout;
                int ContX = 0;
                int ContY = 20;
                int ContX1 = 50;

                string MenuName = mnu.ToString();

                // Sets the font on the gbMainMenu field rather than on mnu. When called from
                // mainmenu, these are the same group box.
                gbMainMenu.Font = new Font(FontFamily.GenericSansSerif, 10.0F);

                //Add button to menu
                DataTable dt = new DataTable();
                // Apostrophes in the section number are doubled so the value stays inside the
                // quoted N'' literal.
                string str = "SELECT * FROM TableDtls WHERE " +
                                " SecNo=N'" + submenu.Replace("'", "''") + "' ";
                dt = objdal.GetDataTable(str);
                foreach (DataRow dr in dt.Rows)
                {
                    Button grpBtn = new Button();
                    grpBtn.Text = dr["TableNo"].ToString();
                    grpBtn.Name = "8888" + dr["TableNo"].ToString();
                    grpBtn.BackColor = btnMenuBackColor;
                    grpBtn.ForeColor = btnMenuForeColor;
                    grpBtn.Font = btnFont;
                    grpBtn.Size = new Size(ContWidth, ContHeight);
                    // ContX counts the buttons already placed. Button 0 goes at (50, 20). Buttons
                    // 1 to 5 each step right by ContWidth + 100. Button 6 (6 % 6 == 0) starts a
                    // new row at ContY + ContHeight with x back to 50, and so on.
                    if (ContX == 0)
                        grpBtn.Location = new Point((ContX1), ContY);
                    else
                    {
                        if (ContX % 6 == 0)
                        {
                            ContY = ContY + ContHeight + 0;
                            ContX1 = 50;
                            
                        }
                        else 
                        {
                            ContX1 = ContX1 + ContWidth + 100;
                        }
                        grpBtn.Location = new Point((ContX1), ContY);
                    }
                    ContX++;
                    // Every table button runs ButtonClick, whose behaviour depends on which radio
                    // button is checked.
                    grpBtn.Click += new EventHandler(ButtonClick);
                    mnu.Controls.Add(grpBtn);

                    grpBtn.Font = btnFont;
                    
                    menuToolTip(grpBtn);

                }

                // Quotient is the number of button rows, rounded up. For example, 7 tables give
                // 7/6 + 1 = 2 rows, 12 tables give exactly 2, and 0 tables give 0.
                int Quotient = 0;
                if (dt.Rows.Count % 6 == 0)
                    Quotient = dt.Rows.Count / 6;
                else
                    Quotient = (dt.Rows.Count / 6) + 1;


                // The box height is the button rows plus 30 px. gbLocationY moves by the rows plus
                // 60 px, leaving a 30 px gap before the next box. With no tables, the box is 30 px
                // tall and the next one starts 60 px lower.
                mnu.Size = new System.Drawing.Size(mnu.Size.Width, Quotient * ContHeight + 10 + 20);
                gbLocationY = gbLocationY + (Quotient * ContHeight + 10 + 50);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.StackTrace);
            }

        }

        /// <summary>
        /// Copies the clicked table number into both table text boxes, then either opens item entry
        /// (normal mode) or adds that table's open bill to the merge grid (merge mode).
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            try
            {
                txtTableNoMain.Text = txtTableNo.Text = (sender as Button).Text;

                if (rdNormalBilling.Checked)
                {
                    pnlGUI_Table.Visible = false;
                    panelItemControls.Visible = true;

                    txtTableNo.Focus();
                }
                else
                {
                    billNoFromMergeMultiTable = "";

                    // Finds the table's bill for BillTimeDate that is unpaid and not waiting for
                    // payment; ISNULL counts a NULL WaitForPayment as not waiting. If the lookup
                    // yields nothing, the click adds nothing to the grid.
                    str = "SELECT billid AS BILLNO FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND ISNULL(WaitForPayment,0)=0 AND TableNo=N'" + txtTableNo.Text.Replace("'", "''") + "' ";
                    billNoFromMergeMultiTable = clsUti.getvalue(str);
                    if (string.IsNullOrEmpty(billNoFromMergeMultiTable))
                    {
                        return;
                    }

                    // A table already in the grid is not added twice. Rows with an empty TableNo
                    // cell are skipped during this check.
                    foreach (DataGridViewRow row in gvMergeMultiTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(row.Cells["TableNO"].Value)))
                        {
                            if (txtTableNo.Text == row.Cells["TableNo"].Value.ToString())
                            {
                                return;
                            }
                        }
                    }

                    // The bill id found above stays in the field billNoFromMergeMultiTable when
                    // the grid is passed to fillDgvBillDtls.
                    fillDgvBillDtls(gvMergeMultiTable);

                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.StackTrace);
            }
        }

        //TOP FAVOURITE MENU CLEAR
        private void ButtonClickClean(object sender, EventArgs e)
        {
            try
            {
                // Asks before clearing only when the grid has more than one row, because
                // AllowUserToAddRows is off and every row is real. On Yes, it empties the grid and
                // resets both sum labels to "0".
                if (gvMergeMultiTable.Rows.Count > 1)
                {
                    if (MessageBox.Show("Are you sure you want to clear grid.\nYes to clear.\nNo to return.", "Table Merge", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                        gvMergeMultiTable.Rows.Clear();
                        gvMergeMultiTable.Refresh();
                        pnlGuiLabelSumAmt.Text = "0";
                        pnlGuiLabelSumQty.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.StackTrace);
            }
        }

        //TOP FAVOURITE MENU CHANGE - RADIO BUTTON
        private void ButtonClickRadioButton(object sender, EventArgs e)
        {
            try
            {
                // Only a click on the normal radio does anything. It offers to clear the grid,
                // then re-checks the merge radio whatever the answer, so the screen returns to
                // merge mode. Unlike ButtonClickClean, this leaves the sum labels unchanged.
                if ((sender as RadioButton).Name.ToString() == "rd0000normal")
                {
                    if (gvMergeMultiTable.Rows.Count > 1)
                    {
                        if (MessageBox.Show("Are you sure you want to clear grid.\nYes to clear.\nNo to return.", "Table Merge", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            gvMergeMultiTable.Rows.Clear();
                            gvMergeMultiTable.Refresh();
                        }
                    }
                    rdTableMerge.Checked = true;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.StackTrace);
            }
        }

        //TOP FAVOURITE MENU SECOND CLICK EVENT MERGE TABLE
        private void ButtonClickMergeTables(object sender, EventArgs e)
        {
            try
            {
                // Fewer than three grid rows is treated as no running table having been clicked,
                // and the merge stops with a prompt.
                if (gvMergeMultiTable.Rows.Count < 3)
                {
                    MessageBox.Show("Please click on running table.");
                    return;
                }

                // With exactly three rows (three or more is already guaranteed above), the merge
                // is refused when the typed table matches the first row's table.
                if (txtTableNoMain.Text.Trim() == gvMergeMultiTable.Rows[0].Cells["TableNo"].Value.ToString() && gvMergeMultiTable.Rows.Count <= 3)
                {
                    MessageBox.Show("Both tables are same. There is no need to merge this table.");
                    txtTableNoMain.Focus();
                    return;
                }

                // Looks for a null-TableNo row followed by a row that has a table number. Finding
                // one means the grid holds more than one table's block, and isTableNumberPresent
                // becomes false. The scan stops early when the null row is second to last. For
                // example, rows A, A, null, null stay true, while A, null, B, null become false.
                bool isTableNumberPresent = true;
                gvMergeMultiTable.Refresh();
                for (int i = 0; i < gvMergeMultiTable.Rows.Count; i++)
                {
                    if (gvMergeMultiTable.Rows[i].Cells["TableNo"].Value == null)
                    {
                        if ((i + 2) == gvMergeMultiTable.Rows.Count)
                            break;

                        if (gvMergeMultiTable.Rows[i + 1].Cells["TableNo"].Value != null)
                        {
                            isTableNumberPresent = false;
                            break;
                        }
                    }
                }
                // With only one table's block in the grid, merging into that same table is
                // refused.
                if (isTableNumberPresent && txtTableNoMain.Text.Trim() == gvMergeMultiTable.Rows[0].Cells["TableNo"].Value.ToString())
                {
                    MessageBox.Show("Both tables are same. There is no need to merge this table.");
                    txtTableNoMain.Focus();
                    return;
                }

                // An empty target is checked only after the comparisons above.
                if (string.IsNullOrEmpty(txtTableNoMain.Text.Trim()))
                {
                    MessageBox.Show("Please enter table no.");
                    txtTableNoMain.Focus();
                    return;
                }

                // Apostrophes are doubled once here, and the result is reused in every query and
                // update for the target table.
                string tableNoSql = txtTableNoMain.Text.Trim().Replace("'", "''");

                DataTable dtCheckTableNo = new DataTable();
                // The target must exist in TableDtls before any bill is touched.
                dtCheckTableNo = objdal.GetDataTable("SELECT * FROM TableDtls WHERE TABLENO=N'" + tableNoSql + "'");
                if (dtCheckTableNo.Rows.Count <= 0)
                {
                    MessageBox.Show("Table no " + txtTableNoMain.Text.Trim() + " does not exist. Please enter a valid table no.");
                    txtTableNoMain.Focus();
                    return;
                }

                DataTable dt = new DataTable();
                // runningRows counts the target table's unpaid bills for BillTimeDate that are not
                // waiting for payment. waitingRows, below, counts those with WaitForPayment=1.
                // Together they pick the confirmation branch further down.
                str = "SELECT billid AS BILLNO,tableno AS TABLENO,finalbillamt AS AMOUNT,WaiterName as WAITER_NAME FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND ISNULL(WaitForPayment,0)=0 AND TABLENO=N'" + tableNoSql + "'";
                dt = objdal.GetDataTable(str);
                int runningRows = dt.Rows.Count;

                str = "SELECT billid AS ID,tableno AS TABLENO,finalbillamt AS AMOUNT,'PRINT' as 'PRINT' FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND WaitForPayment=1 AND TABLENO=N'" + tableNoSql + "'";
                DataTable dtWaiting = objdal.GetDataTable(str);
                int waitingRows = dtWaiting.Rows.Count;

                int BillIdMax = 0;
                string otherBillId = "";
                // Walks every grid row that has a billid. It keeps the highest id in BillIdMax and
                // builds a comma list of all ids; item rows of one bill add that id once per row.
                // The bill with the highest id is the one kept after the merge.
                for (int i = 0; i < gvMergeMultiTable.Rows.Count; i++)
                {
                    if (gvMergeMultiTable.Rows[i].Cells["billid"].Value == null)
                    {

                    }
                    else
                    {
                        if (Convert.ToInt32(gvMergeMultiTable.Rows[i].Cells["billid"].Value) > BillIdMax)
                            BillIdMax = Convert.ToInt32(gvMergeMultiTable.Rows[i].Cells["billid"].Value);

                        if (otherBillId == "")
                        {
                            otherBillId = gvMergeMultiTable.Rows[i].Cells["billid"].Value.ToString();
                        }
                        else
                        {
                            otherBillId = otherBillId + "," + gvMergeMultiTable.Rows[i].Cells["billid"].Value.ToString();
                        }
                    }
                }

                // Removes BillIdMax from the list by text replacement. For example, "12,12,15,15"
                // with max 15 becomes "12,12" after the first Replace, and the next two leave it
                // unchanged.
                otherBillId = otherBillId.Replace("," + BillIdMax.ToString(), "");
                otherBillId = otherBillId.Replace(BillIdMax.ToString() + ",", "");
                otherBillId = otherBillId.Replace(BillIdMax.ToString(), "");

                // Builds one batch. The kept bill gets the on-screen sum as FinalBillAmt and
                // BillDue and moves to the target table. The other bills are marked Flag 'R' with
                // IsPaid=1. The Kotdtls rows of all the bills are pointed at BillIdMax and the
                // target table. Every statement is limited to BillTimeDate and active rows.
                str = " UPDATE BILL SET FinalBillAmt=" + pnlGuiLabelSumAmt.Text + ",BillDue=" + pnlGuiLabelSumAmt.Text + ",TableNo=N'" + tableNoSql + "'  WHERE billId=" + BillIdMax.ToString() + " AND BillDate=CONVERT(DATE,'" + BillTimeDate.ToString() + "',103) AND flag='A'";
                if (otherBillId != "")
                {
                    str = str + " UPDATE BILL SET Flag=N'R',IsPaid=1   WHERE billId IN (" + otherBillId + ") AND BillDate=CONVERT(DATE,'" + BillTimeDate.ToString() + "',103) AND flag='A'";
                    str = str + " UPDATE Kotdtls SET Billid=" + BillIdMax.ToString() + ",TableNo=N'" + tableNoSql + "'   WHERE billId IN (" + otherBillId + "," + BillIdMax.ToString() + ") AND TransDt=CONVERT(DATE,'" + BillTimeDate.ToString() + "',103) AND reason='A'";
                }
                else
                {
                    str = str + " UPDATE Kotdtls SET Billid=" + BillIdMax.ToString() + ",TableNo=N'" + tableNoSql + "'   WHERE billId IN (" + BillIdMax.ToString() + ") AND TransDt=CONVERT(DATE,'" + BillTimeDate.ToString() + "',103) AND reason='A'";
                }

                // Only a Yes answer runs the batch; No and Cancel do nothing. Success is judged by
                // InsertUpdateDeleteData returning more than zero, after which the grid is
                // cleared. A target that only has a bill waiting for payment is refused.
                if (runningRows == 0 && waitingRows == 0)
                {
                    if (MessageBox.Show("Are you sure you want to merge tables\nYes to merge table.\nNo to return.", "TABLE MERGE", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString() == "Yes")
                    {
                        if (objdal.InsertUpdateDeleteData(str) > 0)
                        {
                            MessageBox.Show("Table merged successfully.");
                            gvMergeMultiTable.Rows.Clear();
                        }
                        else
                        {
                            MessageBox.Show(MsgListClass.somethingWentWrong);
                        }
                    }
                }
                else if (runningRows > 0 && waitingRows > 0)
                {
                    if (MessageBox.Show("Table No " + txtTableNoMain.Text.Trim() + " is already running and waiting for payment.\nAre you sure you want to merge tables.\nYes to merge table in running.\nNo to return.", "TABLE MERGE", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString() == "Yes")
                    {
                        if (objdal.InsertUpdateDeleteData(str) > 0)
                        {
                            MessageBox.Show("Table merged successfully.");
                            gvMergeMultiTable.Rows.Clear();
                        }
                        else
                        {
                            MessageBox.Show(MsgListClass.somethingWentWrong);
                        }
                    }
                }
                else if (runningRows > 0 && waitingRows == 0)
                {
                    if (MessageBox.Show("Are you sure you want to merge tables.\nYes to merge table in running.\nNo to return.", "TABLE MERGE", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString() == "Yes")
                    {
                        if (objdal.InsertUpdateDeleteData(str) > 0)
                        {
                            MessageBox.Show("Table merged successfully.");
                            gvMergeMultiTable.Rows.Clear();
                        }
                        else
                        {
                            MessageBox.Show(MsgListClass.somethingWentWrong);
                        }
                    }
                }
                else if (runningRows == 0 && waitingRows > 0)
                {
                    MessageBox.Show("This table is in waiting for payment. Other tables cannot be transfered on this table.", "MERGE MULTI TABLE");
                }
                // Repaints the table buttons after every outcome that reaches this line, including
                // a refusal or a declined prompt.
                RunningOrWaitingForPaymentTable();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.StackTrace);
            }
        }

        //TOP FAVOURITE MENU GRID VIEW COLUMUMN HEADER CLICK
        private void GridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches from the table screen to item entry, using the clicked button's text as the
        /// table number.
        /// </summary>
        private void ButtonDoubleClick(object sender, EventArgs e)
        {
            try
            {
                pnlGUI_Table.Visible = false;
                panelItemControls.Visible = true;

                txtTableNo.Text = (sender as Button).Text;
                txtTableNo.Focus();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Colours the table buttons in passes, with each later pass overwriting the earlier one.
        /// It sets all tables WhiteSmoke, then any table with an unpaid bill today Red, then tables
        /// with a waiting bill Green, then tables with both a waiting and a non-waiting unpaid bill
        /// Yellow. The result: running only is red, waiting only is green, and both is yellow.
        /// </summary>
        private void RunningOrWaitingForPaymentTable()
        {
            str = "  SELECT DISTINCT tableno FROM tabledtls";
            dt = new DataTable();
            dt = objdal.GetDataTable(str);
            foreach (DataRow dr in dt.Rows)
            {
                // Each call is given a colour and a table number from TableDtls.
                this.EnumerateChildrenBackColor(Color.WhiteSmoke, dr["tableno"].ToString());
            }

            //RUNNING TABLE
            str = "  SELECT DISTINCT tableno FROM bill WHERE IsPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) ";
            dt = new DataTable();
            dt = objdal.GetDataTable(str);
            foreach (DataRow dr in dt.Rows)
            {
                this.EnumerateChildrenBackColor(Color.Red, dr["tableno"].ToString());
            }

            //WAITING FOR PAYMENT - RUNNING + WAITING PAYMENT TABLE
            str = " with running as ( SELECT tableno AS TABLENO FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND ISNULL(WaitForPayment,0)=0 ) , " +
                    "waiting as (SELECT tableno AS TABLENO FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND WaitForPayment=1 )select distinct r.tableno AS TABLENO  from running r inner join waiting w on r.tableno=w.tableno  ORDER BY TABLENO";

            DataTable dtRunning = new DataTable();
            dtRunning = objdal.GetDataTable(str);


            str = "SELECT distinct tableno AS TABLENO FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND WaitForPayment=1 ORDER BY TABLENO ";
            DataTable dtWaiting = new DataTable();
            dtWaiting = new DataTable();
            dtWaiting = objdal.GetDataTable(str);

            // Waiting Data Merge With Running Data
            dtWaiting.Merge(dtRunning);

            // Fetch Distinct Values from Merge Data Table and Fill Green Color
            DataTable dtFinal = dtWaiting.DefaultView.ToTable(true, "tableno");
            for (int i = 0; i < dtFinal.Rows.Count; i++)
            {
                this.EnumerateChildrenBackColor(Color.Green, dtFinal.Rows[i]["tableno"].ToString());
            }

            //Third Yellow  - Waiting For Payment and Running Both Table
            str = "with running as ( SELECT tableno AS TABLENO FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND ISNULL(WaitForPayment,0)=0 ) , " +
                    "waiting as (SELECT tableno AS TABLENO FROM bill WHERE  isPaid=0 AND BILLDATE=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND WaitForPayment=1 )select distinct r.tableno from running r inner join waiting w on r.tableno=w.tableno";

            dt = new DataTable();
            dt = objdal.GetDataTable(str);

            foreach (DataRow dr in dt.Rows)
            {
                this.EnumerateChildrenBackColor(Color.Yellow, dr["tableno"].ToString());
            }



        }

        /// <summary>
        /// Prints the summary on the printer from a new PrintDocument's default settings, with
        /// _Line reset to 0 before each job. The page content comes from printDocument1_PrintPage.
        /// </summary>
        private void btnShowSummary_Click(object sender, EventArgs e)
        {
            try
            {
                _Line = 0;
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
                pd.Print();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads one row per product category into dtCatName, with the summed billdtls total
        /// between fdate and tdate. Note the parameter order: the end date comes first. Rows with
        /// PaymentMode 'NC' and inactive bill or product rows are excluded. Dates are written as
        /// dd/MM/yyyy HH:mm:ss to match SQL Server style 103.
        /// </summary>
        private void CountCategoryName(DateTime tdate, DateTime fdate)
        {
            string query = "SELECT DISTINCT  PD.CatagoryName " +
                            ",SUM( BD.total )AS TOTAL, " +
                            "0 AS ItemCount FROM billdtls BD INNER JOIN ProductDtls PD ON BD.Itemname=PD.Itemname INNER JOIN UnitMaster um ON pd.UnitCode=um.UnitCode " +
                            "WHERE BD.BILLDATE BETWEEN Convert(dateTIME,'" + fdate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) and Convert(dateTIME,'" + tdate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) " +
                            "and PaymentMode<>'NC'  AND bd.Flag='A' AND Pd.Flag='A'   GROUP BY CatagoryName    ORDER  BY CatagoryName";
            dtCatName = objdal.GetDataTable(query);
            // ItemCount comes back as a constant 0, so the column is made writable to allow counts
            // to be stored in it later.
            dtCatName.Columns["ItemCount"].ReadOnly = false;
        }
        /// <summary>
        /// Works like CountCategoryName but splits the totals by category and product group,
        /// through the extra ProGroupMaster join, into dtGrName. ItemCount is again made writable.
        /// </summary>
        private void CountGroupName(DateTime tdate, DateTime fdate)
        {
            string query = "SELECT DISTINCT  PD.CatagoryName,ProGroupName " +
                            ",SUM( BD.total )AS TOTAL, " +
                           "0 AS ItemCount FROM billdtls BD INNER JOIN ProductDtls PD ON BD.Itemname=PD.Itemname INNER JOIN UnitMaster um ON pd.UnitCode=um.UnitCode  " +
                           "inner join ProGroupMaster pg on pd.ProGroupId=pg.ProGroupId WHERE " +
                           "BD.BILLDATE BETWEEN Convert(dateTIME,'" + fdate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) and Convert(dateTIME,'" + tdate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) " +
                           "and PaymentMode<>'NC'  AND bd.Flag='A' AND Pd.Flag='A'   GROUP BY CatagoryName ,ProGroupName   ORDER  BY CatagoryName,ProGroupName";

            dtGrName = objdal.GetDataTable(query);
            dtGrName.Columns["ItemCount"].ReadOnly = false;
        }
        #endregion
    }
}
