/*
 * Prints a daily item-wise sales report through the form's PrintDocument. Each time a page is
 * requested, it queries today's bill lines for per-item quantity, amount and volume sold, and
 * reads the day's total bill discount. It then raises per-category and per-group counters in
 * dtCatName and dtGrName. Rows are drawn from the shared _Line field onward, and a group footer is
 * printed whenever a group's counter falls to zero. When space runs out it sets HasMorePages so
 * the next page resumes at the same row; after the last row it prints the totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Management.Instrumentation;
using System.Security.Policy;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        /// <summary>
        /// PrintPage handler, called once per page. All state that carries over between pages lives
        /// in form fields (_Line, flagSummaryPrint, dtCatName, dtGrName), so each call rebuilds its
        /// local totals and layout from scratch.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                 // Both date texts come from the same expression, so both query bounds are the same value:
                 // today's date, written and read back in the machine's own date format. The SQL
                 // gets them as dd/MM/yyyy, the order style 103 reads, whatever that format is.
                 string fromDateText = DateTime.Now.ToShortDateString();
                 string toDateText = DateTime.Now.ToShortDateString();


                 // Convert.ToDateTime parses with the current culture, which is the same culture
                 // ToShortDateString wrote with, so the round trip gives back today's date at
                 // midnight.
                 DateTime fromDate = System.Convert.ToDateTime(fromDateText);
                 DateTime toDate = System.Convert.ToDateTime(toDateText);

                 // The inner select keeps only lines flagged 'A' and exposes qty, Tot and uo (UOM
                 // times quantity). The outer select sums these per item. SOLD IN BOTTLE/PLATE
                 // divides the summed uo by UnitName, so UnitName must be numeric text: uo 300
                 // with UnitName "750" gives 0.4.
                 string itemSalesQuery = "select itemname AS [ITEM NAME], SUM(qty) AS QTY, SUM(Tot) AS [TOTAL AMOUNT],sum(convert(float,uo)) as [SOLD IN ML/PLATE],round((sum(convert(float,UO)))/convert(float,UnitName),2) as [SOLD IN BOTTLE/PLATE]";
                 itemSalesQuery += ",CatagoryName as [CATEGORY NAME],ProGroupId,ProGroupName from (SELECT bd.ItemName,u.UnitName,bd.UOM,bd.PricePerUnit as PRICE,";
                 itemSalesQuery += "bd.BillNo,bd.TableNo,CatagoryName,CASE WHEN bd.Flag = 'A' THEN Qty ELSE 0 END  qty,";
                 itemSalesQuery += "CASE WHEN bd.Flag = 'A' THEN Total ELSE 0 END Tot,CASE WHEN bd.Flag = 'A' THEN (bd.UOM*Qty) ELSE 0 END uo,p.ProGroupId,ProGroupName from  BillDtls bd ";
                 itemSalesQuery += "inner join ProductDtls p on bd.Itemname=p.Itemname inner join UnitMaster u on p.UnitCode=u.UnitCode inner join ProGroupMaster pg on p.ProGroupId=pg.ProGroupId    ";
                 itemSalesQuery += "where bd.Flag='A' and Billdate between Convert(dateTIME,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and Convert(dateTIME,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)  and p.Flag='A' and bd.PaymentMode<>'NC'";

                 // Sums the bill-level discounts for the same date and the same exclusions: flag
                 // 'A' and payment mode other than 'NC'.
                 string BillDiscount = "select sum(Billdiscount) as BillDis from Bill where Flag='A' and Billdate between Convert(dateTIME,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and Convert(dateTIME,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and PaymentMode<>'NC' ";
                 BillDiscount = clsUti.getvalue(BillDiscount);
                 if (BillDiscount == string.Empty)
                 {
                     BillDiscount = "0";
                 }

                 // Ordering by group and then category keeps the rows of one group and category
                 // next to each other. The footer logic depends on this, because it fires when
                 // that pair's counter reaches zero right after its last row.
                 itemSalesQuery += ") A GROUP BY ItemName,UnitName,CatagoryName,ProGroupId,ProGroupName order by ProGroupName,CatagoryName ";


                 DataTable dt = objdal.GetDataTable(itemSalesQuery);
                 // Both calls run before the loops below read and update dtCatName and dtGrName by
                 // category and group name.
                 CountCategoryName(fromDate, toDate);
                 CountGroupName(fromDate, toDate);

                 double TotalAmount = 0;

                 if (dt.Rows.Count > 0)
                 {
                     foreach (DataRow dr in dt.Rows)
                     {
                         // dr[1] is the QTY column. Only rows with a positive quantity raise the
                         // per-category and per-group counters that the printing loop later counts
                         // down. The counters are rebuilt on every page, so only the rows from
                         // _Line on, the ones still to print, count.
                         if (System.Convert.ToInt32(dr[1]) > 0 && dt.Rows.IndexOf(dr) >= _Line)
                         {
                             for (int i = 0; i < dtCatName.Rows.Count; i++)
                             {
                                 if (dtCatName.Rows[i]["CatagoryName"].ToString() == dr["CATEGORY NAME"].ToString())
                                 {
                                     int ItemCount = System.Convert.ToInt32(dtCatName.Rows[i]["ItemCount"]) + 1;
                                     dtCatName.Rows[i].SetField("ItemCount", ItemCount);
                                 }
                             }
                             for (int i = 0; i < dtGrName.Rows.Count; i++)
                             {
                                 if (dtGrName.Rows[i]["ProGroupName"].ToString() == dr["ProGroupName"].ToString() && dtGrName.Rows[i]["CatagoryName"].ToString() == dr["CATEGORY NAME"].ToString())
                                 {
                                     int ItemCount = System.Convert.ToInt32(dtGrName.Rows[i]["ItemCount"]) + 1;
                                     dtGrName.Rows[i].SetField("ItemCount", ItemCount);
                                 }
                             }
                         }
                         // TotalAmount adds up every row, not only the rows still to print, so
                         // every page computes the same grand total. It is rounded to 2 decimals
                         // after each addition.
                         TotalAmount = Math.Round((TotalAmount + System.Convert.ToDouble(dr["TOTAL AMOUNT"])), 2);
                     }
                 }


                 double BarAmount = 0;
                 double RestaurantAmount = 0;


                 for (int i = 0; i < dt.Rows.Count; i++)
                 {
                     if (dt.Rows[i]["CATEGORY NAME"].ToString() == "Bar")
                     {
                         BarAmount = BarAmount + double.Parse(dt.Rows[i]["TOTAL AMOUNT"].ToString());
                     }
                     if (dt.Rows[i]["CATEGORY NAME"].ToString() == "Restaurant")
                     {
                         RestaurantAmount = RestaurantAmount + double.Parse(dt.Rows[i]["TOTAL AMOUNT"].ToString());
                     }
                 }

                 // LineCount counts rows that used a 30-unit step (wrapped names, Bar rows, group
                 // footers). Each such row lowers the page-break limit below by 15, the extra
                 // height the XPos tally does not include.
                 double LineCount = 0;

                 // XPos only measures fullness and grows by 14.3 per row. The actual drawing
                 // position is Frow + XPosition, which starts at 0 on each page.
                 float XPos = e.MarginBounds.Top;
                 // Fixed layout in page units: Ht is the column-title line, linespace the rule
                 // under it, and Frow the first item row. The remaining values are the x positions
                 // of the serial, name, quantity, sold and total columns.
                 int Ht = 125;
                 int linespace = 145;
                 int Frow = 160;
                 int FCoulmn = 2;
                 int SColumn = 10;
                 int TColumn = 150;
                 int TotalColumn = 230;
                 int SoldColumn = 190;


              
                 int LenName = CName.Length;

                 e.Graphics.DrawString("DAILY ITEM WISE REPORT", font10B, brushBlack, new Point(50, 90));

                 int StartName1 = 0;
                 int StartName2 = 0;

                 // A company name longer than 40 characters is split into two lines of up to 40
                 // each; anything past 80 characters is dropped. The first line starts at x 0.
                 if (LenName > 40)
                 {
                     string nameLine1 = CName.Substring(0, 40).ToString();
                     string nameLine2 = CName.Substring(40).ToString();
                     if (nameLine2.Length > 40)
                     {
                         nameLine2 = nameLine2.Substring(0, 40).ToString();
                     }
                     else
                     {
                         // This centers the text across a width of 304, taking 8 units per
                         // character. A 20-character second line starts at (304 - 160) / 2 = 72. A
                         // second line truncated to 40 characters keeps StartName2 at 0.
                         StartName2 = ((304 - (nameLine2.Length * 8)) / 2);
                     }
                     e.Graphics.DrawString(nameLine1, font10B, brushBlack, new Point(StartName1, 25));
                     e.Graphics.DrawString(nameLine2, font10B, brushBlack, new Point(StartName2, 40));
                 }
                 else
                 {
                     int StartName = ((304 - (LenName * 8)) / 2);
                     e.Graphics.DrawString(CName, font10R, brushBlack, new Point(StartName, 25));
                 }

                 // The address and contact number follow the same rule: left-aligned at 0 when
                 // over 40 characters, otherwise centered with the 304/8 formula.
                 if (Caddress.Length > 40)
                 {
                     e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(0, 55));
                 }
                 else
                 {
                     int StartAdd = ((304 - (Caddress.Length * 8)) / 2);
                     e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(StartAdd, 55));
                 }

                 if (Contactno.Length > 40)
                 {
                     e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(StartName1, 70));
                 }
                 else
                 {
                     int startpno = ((304 - (Contactno.Length * 8)) / 2);
                     e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(startpno, 70));
                 }
                 
                 
                 
                 // Dashed rules at 95 and 115 frame the print date and time line at 110.
                 e.Graphics.DrawString("--------------------------------------------------------------", font10R, brushBlack, new Point(0, 95));
                 e.Graphics.DrawString("Date : " + DateTime.Now.ToString("dd/MMM/yyyy") + "                    TIME: " + DateTime.Now.ToString("hh:mm tt"), font10R, brushBlack, new Point(10, 110));
                 e.Graphics.DrawString("--------------------------------------------------------------", font10R, brushBlack, new Point(0, 115));

                 // Column titles sit on the Ht line. The sold and total titles contain a newline,
                 // so they take two lines, which is why the rule is drawn lower, at linespace.
                 e.Graphics.DrawString("Sr ", font10B, brushBlack, new PointF(FCoulmn, Ht));
                 e.Graphics.DrawString("ItemName", font10B, brushBlack, new PointF(SColumn + 8, Ht));
                 e.Graphics.DrawString("Qty", font10B, brushBlack, new PointF(TColumn, Ht));
                 e.Graphics.DrawString("ML/P\n" + "Bot/P", font10B, brushBlack, new PointF(SoldColumn, Ht));
                 e.Graphics.DrawString("Total\n" + "Price", font10B, brushBlack, new PointF(TotalColumn, Ht));

                 e.Graphics.DrawString("--------------------------------------------------------------", font10R, brushBlack, new Point(0, linespace));

                 int XPosition = 0;

                 int rowCount = dt.Rows.Count;

                 double MaxQty = 0;
                 double MaxAmount = 0;
                 int MaxQtyLength = 0;
                 int MaxAmountLength = 0;

                 string TotalPrice = "";

                 // MaxQty tracks the largest QTY and MaxAmount the largest amount. Their text
                 // lengths are used to right-align the Qty and Total columns.
                 for (int i = 0; i < rowCount; i++)
                 {
                     if (MaxQty < double.Parse(dt.Rows[i]["QTY"].ToString()))
                     {
                         MaxQty = double.Parse(dt.Rows[i]["QTY"].ToString());
                     }
                     MaxQtyLength = MaxQty.ToString().Length;

                     if (MaxAmount < double.Parse(dt.Rows[i]["TOTAL AMOUNT"].ToString()))
                     {
                         MaxAmount = double.Parse(dt.Rows[i]["TOTAL AMOUNT"].ToString());
                     }


                     TotalPrice = string.Format("{0:N}", MaxAmount);
                     MaxAmountLength = TotalPrice.ToString().Length;

                 }

                 int totalRows = dt.Rows.Count;
                 int srNo = 1;

                 // _Line is a field and is not reset here. After a page break the loop starts
                 // again at the first row not yet printed, and srNo = _Line + 1 keeps the serial
                 // numbers running across pages.
                 for (; _Line < totalRows; _Line++)
                 {
                     srNo = (_Line + 1);
                     // With MarginBounds Top 100 and Bottom 1000 and no tall rows, XPos passes
                     // 1000 after 63 rows (100 + 63 * 14.3 = 1000.9). The 64th row then returns
                     // with HasMorePages true, and that row is printed first on the next page.
                     if (XPos > e.MarginBounds.Bottom - (LineCount * 15))
                     {
                         LineCount = 0;
                         flagSummaryPrint = "false";
                         e.HasMorePages = true;
                         return;
                     }

                     // flagSummaryPrint is set to "false" when a page break cuts the list and to
                     // "true" once a row is about to be drawn on this page.
                     flagSummaryPrint = "true";
                     int qtyDiff = 0;
                     int totalDiff = 0;
                     int posqty = TColumn;
                     int postot = TotalColumn;

                     string qtyText = System.Convert.ToString(dt.Rows[_Line]["QTY"]);
                     // qtyDiff is how many characters this quantity is shorter than the widest one,
                     // and each step shifts it right. If the widest is "120" and this row is "5",
                     // qtyDiff = 2 and the text starts at 165. A gap above 3 leaves it at TColumn.
                     qtyDiff = MaxQtyLength - qtyText.ToString().Length;
                     if (qtyDiff == 1)
                     {
                         posqty = TColumn + 5;
                     }
                     if (qtyDiff == 2)
                     {
                         posqty = TColumn + 15;
                     }
                     if (qtyDiff == 3)
                     {
                         posqty = TColumn + 19;
                     }
                     if (qtyDiff == 0)
                     {
                         posqty = TColumn;
                     }

                     TotalPrice = System.Convert.ToString(dt.Rows[_Line]["Total Amount"]);

                     string SoldML = System.Convert.ToString(dt.Rows[_Line]["SOLD IN ML/PLATE"]);
                     string SoldBottle = System.Convert.ToString(dt.Rows[_Line]["SOLD IN BOTTLE/PLATE"]);
                     string RowCategory = System.Convert.ToString(dt.Rows[_Line]["CATEGORY NAME"]);

                     // The "{0:N}" format uses the current culture with two decimals and group
                     // separators, so 12345.5 becomes "12,345.50". It is the same format used for
                     // MaxAmountLength, so the two lengths can be compared.
                     TotalPrice = string.Format("{0:N}", System.Convert.ToDouble(TotalPrice));
                     // This uses the same right-alignment as quantity, applied to the formatted
                     // amount. A gap above 7 leaves it at TotalColumn.
                     totalDiff = MaxAmountLength - TotalPrice.ToString().Length;
                     if (totalDiff == 1)
                     {
                         postot = TotalColumn + 5;
                     }
                     if (totalDiff == 2)
                     {
                         postot = TotalColumn + 10;
                     }
                     if (totalDiff == 3)
                     {
                         postot = TotalColumn + 15;
                     }
                     if (totalDiff == 4)
                     {
                         postot = TotalColumn + 19;
                     }
                     if (totalDiff == 5)
                     {
                         postot = TotalColumn + 30;
                     }
                     if (totalDiff == 6)
                     {
                         postot = TotalColumn + 27;
                     }
                     if (totalDiff == 7)
                     {
                         postot = TotalColumn + 31;
                     }
                     if (totalDiff == 0)
                     {
                         postot = TotalColumn;
                     }


                     string CatagoryName = System.Convert.ToString(dt.Rows[_Line]["CATEGORY NAME"]).ToString();
                     string ItemName = System.Convert.ToString(dt.Rows[_Line]["ITEM NAME"]).ToString();
                     // The group is found again by item name through two lookups rather than taken
                     // from the row's ProGroupId column. Single quotes in the name are doubled so
                     // that the name stays inside the SQL string literal. The footer below fires
                     // only if this lookup gives the same group name the counters were raised
                     // with.
                     string ProGroupId = clsUti.getvalue("select ProGroupId From Productdtls where ItemName=N'" + ItemName.Replace("'", "''") + "'");
                     string GroupName = clsUti.getvalue("Select ProGroupName from ProGroupMaster where ProGroupId='" + ProGroupId.Replace("'", "''") + "' and Flag='A'");

                     e.Graphics.DrawString(srNo + ".", font8, brushBlack, FCoulmn, Frow + XPosition);


                     // Names over 18 characters are cut at 18 and drawn on two lines with a
                     // hyphen. The row then takes 30 units instead of 15 and counts as a tall row.
                     if (ItemName.Length > 18)
                     {
                         string namePart1 = ItemName.Substring(0, 18).ToString()+"-";
                         string namePart2 = ItemName.Substring(18).ToString();
                         e.Graphics.DrawString(namePart1 + '\n' + namePart2, new Font("Times New Roman", 8), brushBlack, SColumn, Frow + XPosition);

                         e.Graphics.DrawString((qtyText.ToString()), font8, brushBlack, posqty, Frow + XPosition);
                         e.Graphics.DrawString(TotalPrice, font8, brushBlack, postot, Frow + XPosition);


                         if (RowCategory == "Bar")
                         {
                             e.Graphics.DrawString(SoldML + "\n" + SoldBottle, new Font("Times New Roman", 8), brushBlack, SoldColumn, Frow + XPosition);
                         }
                         else
                         {
                             e.Graphics.DrawString(SoldML, font8, brushBlack, SoldColumn, Frow + XPosition);
                         }
                         XPosition = XPosition + 30;
                         LineCount++;
                     }
                     else
                     {
                         // Short names are indented by three spaces. Bar rows are still tall
                         // because ML and bottles are stacked on two lines; other categories show
                         // only the ML/plate figure on a single 15-unit line.
                         e.Graphics.DrawString("   " + System.Convert.ToString(dt.Rows[_Line]["ITEM NAME"]), font8, brushBlack, SColumn, Frow + XPosition);


                         e.Graphics.DrawString((qtyText.ToString()), font8, brushBlack, posqty, Frow + XPosition);
                         e.Graphics.DrawString(TotalPrice, font8, brushBlack, postot, Frow + XPosition);
                         if (RowCategory == "Bar")
                         {
                             e.Graphics.DrawString(SoldML + "\n" + SoldBottle, new Font("Times New Roman", 8), brushBlack, SoldColumn, Frow + XPosition);
                             XPosition = XPosition + 30;
                             LineCount++;
                         }
                         else
                         {
                             e.Graphics.DrawString(SoldML, font8, brushBlack, SoldColumn, Frow + XPosition);
                             XPosition = XPosition + 15;
                         }

                     }
                     // Each printed row lowers the counter of its group and category by one. The
                     // footer check follows in the same pass, so the footer is drawn right after
                     // the row that brings the counter to zero.
                     for (int i = 0; i < dtGrName.Rows.Count; i++)
                     {
                         if (dtGrName.Rows[i]["ProGroupName"].ToString() == GroupName && dtGrName.Rows[i]["CatagoryName"].ToString() == CatagoryName)
                         {
                             int ItemCount = System.Convert.ToInt32(dtGrName.Rows[i]["ItemCount"]) - 1;
                             dtGrName.Rows[i].SetField("ItemCount", ItemCount);
                         }
                         // The footer is a rule, then the category, group name and the group's
                         // TOTAL from dtGrName, then another rule. It moves the next row down by
                         // 30 and counts as a tall row.
                         if (dtGrName.Rows[i]["ProGroupName"].ToString() == GroupName && dtGrName.Rows[i]["ItemCount"].ToString() == "0" && dtGrName.Rows[i]["CatagoryName"].ToString() == CatagoryName)
                         {
                             string lines = "--------------------------------------------------------------";
                             e.Graphics.DrawString(lines, font10R, brushBlack, new Point(0, (Frow + XPosition) - 5));
                             e.Graphics.DrawString(CatagoryName, font10B, brushBlack, 10, Frow + XPosition + 5);
                             // The x positions come from text length plus an offset, not measured
                             // widths: category "Bar" puts the group name at 3 + 100 = 103.
                             e.Graphics.DrawString(GroupName, font10B, brushBlack, CatagoryName.Length + 100, Frow + XPosition + 5);
                             e.Graphics.DrawString("Total : " + dtGrName.Rows[i]["TOTAL"].ToString(), font10B, brushBlack, GroupName.Length + 150, Frow + XPosition + 5);
                             e.Graphics.DrawString(lines, font10R, brushBlack, new Point(0, Frow + XPosition + 15));

                             XPosition = XPosition + 30;
                             LineCount++;
                         }
                     }
                     // When the first group's counter has gone below zero, meaning more rows were
                     // printed for it than were counted, an extra rule is drawn at the raw
                     // XPosition, without the Frow offset.
                     if (System.Convert.ToInt32(dtGrName.Rows[0]["ItemCount"].ToString()) < 0)
                     {
                         e.Graphics.DrawString("-------------------------------------------------------------", font10R, brushBlack, new Point(0, XPosition));
                     }

                     XPos = XPos + (float)(14.3);
                 }
                 // This point is reached only after every row has been drawn, so this is the last
                 // page of the report.
                 e.HasMorePages = false;

                 // Adding Frow turns the relative offset into the absolute y of the first free
                 // line below the rows.
                 XPosition += Frow;
                 // This draws a rule when the first category's counter is below zero, at the
                 // absolute position just computed.
                 if (System.Convert.ToInt32(dtCatName.Rows[0]["ItemCount"].ToString()) < 0)
                 {
                     e.Graphics.DrawString("-------------------------------------------------------------", font10R, brushBlack, new Point(0, XPosition));
                 }
                 // TotalAmount is printed with default number formatting, and the discount as the
                 // text returned by the query.
                 string FinalTotal = Convert.ToString(TotalAmount) + "   DISCOUNT : " + BillDiscount;
                 e.Graphics.DrawString("TOTAL : " + FinalTotal, font10B, brushBlack, new Point(10, XPosition + 20));
                 // The discount is subtracted and the result rounded to 2 decimals, then formatted
                 // as currency in the current culture: 1500.5 with discount "100" gives the
                 // currency form of 1400.5.
                 string FinalTotal_Total = string.Format("{0:C}", Math.Round(TotalAmount - Convert.ToDouble(BillDiscount), 2));
                 e.Graphics.DrawString("FINAL TOTAL : " + FinalTotal_Total, font10B, brushBlack, new Point(30, XPosition + 40));
            }
            catch (Exception dbExecption)
            {
                // Any failure is logged to the database and shown in a message box. HasMorePages
                // keeps its default false, so printing stops, and _Line stays at the row where the
                // error occurred.
                DataAccessLayer.DataAccessClass.SendExcepToDB(dbExecption);
                MessageBox.Show(dbExecption.Message);
            }
        }

        /// <summary>
        /// Disposes the form's component container only when called with disposing true, then
        /// passes control to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
