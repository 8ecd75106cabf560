/*
 * Draws one page of a counter bill as a print-page handler, working from the item grid, the form's
 * total labels and bill settings read from the database. Layout positions are picked first from
 * the printer setting and the item font size. On a page where flagPrint is "true" the shop name,
 * optional logo, header or address, customer details, bill number and column heads are drawn. The
 * item rows then print from the shared `_Line` index until the page is full. At that point
 * flagPrint becomes "false", HasMorePages is set, and the next call resumes at `_Line` without the
 * header. After the last row the totals, discount, boxed final amount and footer are drawn.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DataAccessLayer;
using System.Data.SqlClient;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Management;
using System.Drawing.Imaging;

namespace HotelAndBar_V1
{
    public partial class BillGenerationDirect : Form
    {
        /// <summary>
        /// Handles one page of the print job. State carried between calls is held in fields:
        /// `_Line` is the next grid row to print and flagPrint says whether to draw the bill
        /// header. A fresh job therefore needs `_Line` at 0 and flagPrint at "true", or earlier
        /// rows are skipped and the header is left out. The fields font, Hline, BillHeader,
        /// BillFooter and str are overwritten here as working values.
        /// </summary>
        private void BillPrintBarItemFirst(Object sender, PrintPageEventArgs e)
        {
            try
            {

                // `y` is where the next row starts on the page. It begins at the top margin and is
                // compared with MarginBounds.Bottom before each row is drawn.
                double y = e.MarginBounds.Top;
                // Every layout coordinate starts at 0 and is set by the printer branch below. Any
                // value a branch does not set stays 0. NameLeftX is never set, so names that are
                // not centred are drawn at the left edge. On "POS 58", ColName and ColBillNo also
                // stay 0.
                int BillHeaderY1 = 0; int BillHeaderY2 = 0; int BillHeaderY3 = 0; int BillHeaderY4 = 0; int RightBarX = 0; int HeaderStartY = 0; int columnY = 0; int SameColumnY = 0;
                int CustMobY = 0; int RowSpaceWrap = 0; int RowSpace = 0; int PaperWidth = 0; int ItemNameChars = 0; int CounterPrintSpace = 0;
                int ItemNameX = 0; int QtyColX = 0; int RateColX = 0; int AmtColX = 0;
                // CName must not be null here. A null value throws, and the catch at the end
                // reports it and ends the page.
                int NameLength = CName.Length; int NameLeftX = 0; int NameLine1Y = 0; int NameLine2Y = 0; int NameLine2X = 0; int AddressY = 0;
                int NameLineChars = 0; int HeaderStartX = 0; int HeaderTextY = 0; int ColName = 0; int ColQty1 = 0; int ColBillNo = 0;
                int SubTotalX = 0; int FooterX = 0; int RoundOffX = 0; int LeftColX = 0; int RightColX = 0; int AddressX = 0; int ParcelX = 0;
                int BillNoX = 0; int DateX = 0; int TimeX = 0; int LeftBarY = 0; int RightBarY = 0; int TopRuleY = 0; int BottomRuleY = 0;
                int LeftBarX = 0; int TopRuleX = 0; int BottomRuleX = 0; int FinalAmtX = 0; int CounterNoX = 0; int CashierX = 0;
                int ColWidth = 0; int HeaderColWidth = 0; int lenheader4 = 0;
                // The match is exact. Any other printer name, including null, gets the wider
                // layout with PaperWidth 304.
                if (PrinterForBill == "POS 58")
                {
                    // CounterPrintSpace is the x of the serial number. ItemNameX, QtyColX,
                    // RateColX and AmtColX are the base x of the item-row columns.
                    CounterPrintSpace = 2;
                    ItemNameX = 18;
                    QtyColX = 90;
                    RateColX = 130;
                    AmtColX = 207;
                    // On a continuation page (flagPrint not "true") both `y` and HeaderStartY
                    // become 0, so the rows start at the page's top edge rather than below the
                    // margin or a header.
                    if (flagPrint == "true")
                    {
                        HeaderStartY = 165;
                        CounterPrintSpace = 2;
                    }
                    else
                    {
                        y = 0;
                        HeaderStartY = 0;
                    }
                    // NameLineChars is the most characters of the shop name drawn on one line
                    // before the name splits into two.
                    NameLineChars = 17;
                    // PaperWidth is used only in the centring sums for the name, address and
                    // contact number.
                    PaperWidth = 200;
                    // ColWidth is the footer wrap width and HeaderColWidth the header wrap width,
                    // both counted in characters.
                    ColWidth = 30;
                    HeaderColWidth = 30;
                    LeftColX = 4;
                    RightColX = 90;
                    AddressX = 2;
                    ParcelX = 2;
                    BillNoX = 110;
                    DateX = 2;
                    TimeX = 110;
                    ColQty1 = 2;
                    SubTotalX = 20;
                    RoundOffX = 90;
                    FinalAmtX = 20;
                    FooterX = 2;
                    CounterNoX = 2;
                    CashierX = 110;

                    // Hline is the dashed rule drawn from x 0 between bill sections. Its length
                    // differs per paper width.
                    Hline = "--------------------------------------------------------";
                    // A null, empty or "8" font setting falls back to 8 pt. Each size sets how
                    // many name characters fit before wrapping (ItemNameChars), the wrapped-row
                    // height (RowSpaceWrap) and the single-row height (RowSpace). A value outside 8–12
                    // leaves `font` unchanged and these at 0.
                    if (BillItemFont == null || BillItemFont == "8" || BillItemFont == string.Empty)
                    {
                        font = new Font("Times New Roman", 8);
                        ItemNameChars = 10;
                        RowSpaceWrap = 30;
                        RowSpace = 15;
                    }
                    else if (BillItemFont == "9")
                    {
                        font = new Font("Times New Roman", 9, FontStyle.Regular);
                        ItemNameChars = 9;
                        RowSpaceWrap = 33;
                        RowSpace = 20;
                    }
                    else if (BillItemFont == "10")
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Regular);
                        ItemNameChars = 6;
                        RowSpaceWrap = 35;
                        RowSpace = 20;
                    }
                    else if (BillItemFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Regular);
                        ItemNameChars = 5;
                        RowSpaceWrap = 40;
                        RowSpace = 25;

                    }
                    else if (BillItemFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Regular);
                        ItemNameChars = 4;
                        RowSpaceWrap = 45;
                        RowSpace = 30;
                    }

                    // These offsets, added to NextY, place the frame around the final total. It is
                    // built from two underscore rules and two "|" bars. The discount branch later
                    // moves all of them down by 15.
                    LeftBarY = 54;
                    RightBarY = 54;
                    TopRuleY = 34;
                    BottomRuleY = 53;
                    RightBarX = 253;
                    LeftBarX = 2;
                    BottomRuleX = 5;
                    TopRuleX = 5;
                }
                else
                {
                    // The wider layout. It uses a separate Amt column, whereas "POS 58" prints
                    // amount and one value together in a single column.
                    CounterPrintSpace = 2;
                    ItemNameX = 23;
                    QtyColX = 150;
                    RateColX = 205;
                    AmtColX = 235;
                    if (flagPrint == "true")
                    {
                        HeaderStartY = 148;
                        CounterPrintSpace = 2;
                    }
                    else
                    {
                        y = 0;
                        HeaderStartY = 0;
                    }
                    NameLineChars = 22;
                    LeftColX = 10;
                    RightColX = 150;
                    AddressX = 10;
                    ParcelX = 10;
                    BillNoX = 150;
                    DateX = 10;
                    TimeX = 150;
                    PaperWidth = 304;
                    Hline = "-------------------------------------------------------------";
                    // ColName, ColQty1 and ColBillNo are the x positions of the category name, qty
                    // and total in a category subtotal line.
                    ColName = 7;
                    ColQty1 = 80;
                    ColBillNo = 150;
                    SubTotalX = 60;
                    FooterX = 20;
                    RoundOffX = 150;
                    LeftBarY = 54;
                    RightBarY = 54;
                    TopRuleY = 34;
                    BottomRuleY = 53;
                    RightBarX = 258;
                    LeftBarX = 5;
                    BottomRuleX = 8;
                    TopRuleX = 8;
                    if (BillItemFont == null || BillItemFont == "8" || BillItemFont == string.Empty)
                    {
                        font = new Font("Times New Roman", 8);
                        ItemNameChars = 17;
                        RowSpaceWrap = 30;
                        RowSpace = 15;
                    }
                    else if (BillItemFont == "9")
                    {
                        font = new Font("Times New Roman", 9, FontStyle.Regular);
                        ItemNameChars = 16;
                        RowSpaceWrap = 33;
                        RowSpace = 20;
                    }
                    else if (BillItemFont == "10")
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Regular);
                        ItemNameChars = 14;
                        RowSpaceWrap = 35;
                        RowSpace = 20;
                    }
                    else if (BillItemFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Regular);
                        ItemNameChars = 13;
                        RowSpaceWrap = 40;
                        RowSpace = 25;

                    }
                    else if (BillItemFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Regular);
                        ItemNameChars = 12;
                        RowSpaceWrap = 45;
                        RowSpace = 30;

                    }
                    FinalAmtX = 50;
                    CounterNoX = 10;
                    CashierX = 150;
                    ColWidth = 40;
                    HeaderColWidth = 40;
                }

                // The header text is read for the current financial year on every page, including
                // continuation pages where it is not drawn. It is stored in the BillHeader field,
                // which the wrap loop below overwrites line by line.
                BillHeader = clsUti.getvalue("Select BillHeader From BillConfig where Fyearid=" + FYearId);
                if (flagPrint == "true")
                {
                    // A photo byte array longer than 4 counts as a logo. The bitmap is drawn
                    // 100×40 at the top, and the name and header text start 30 px lower than
                    // without a logo (45 versus 10 for the name, 70 versus 40 for the header).
                    if (photo_aray.Length > 4)
                    {
                        e.Graphics.DrawImage(bitmap, 100, 5, 100, 40);
                        HeaderStartX = 30;
                        HeaderTextY = 70;
                        NameLine1Y = 45;
                        NameLine2Y = 60;
                        // These fixed positions apply only when there is no configured header.
                        // Otherwise they are recomputed from HeaderTextY after the header lines are
                        // drawn.
                        if (BillHeader == string.Empty)
                        {
                            BillHeaderY1 = 105;
                            BillHeaderY2 = 120;
                            BillHeaderY3 = 130;
                            BillHeaderY4 = 140;
                            lenheader4 = 150;
                            HeaderStartY = 152;
                            columnY = 95;
                            SameColumnY = 105;
                            CustMobY = 120;
                        }
                    }
                    else
                    {
                        HeaderStartX = 10;
                        HeaderTextY = 40;
                        NameLine1Y = 10;
                        NameLine2Y = 30;
                        if (BillHeader == string.Empty)
                        {
                            BillHeaderY1 = 75;
                            BillHeaderY2 = 90;
                            BillHeaderY3 = 100;
                            BillHeaderY4 = 110;
                            lenheader4 = 120;
                            HeaderStartY = 122;
                            columnY = 65;
                            SameColumnY = 75;
                            CustMobY = 90;
                        }
                    }

                    // A name longer than NameLineChars characters is drawn on two lines. The second
                    // line is cut to NameLineChars characters, and it is centred only when it fits.
                    if (NameLength > NameLineChars)
                    {
                        // The first name line takes exactly NameLineChars characters. The rest
                        // goes to the second line, which may still need cutting.
                        string NameLine1 = CName.Substring(0, NameLineChars).ToString();
                        string NameLine2 = CName.Substring(NameLineChars).ToString();
                        if (NameLine2.Length > NameLineChars)
                        {
                            NameLine2 = NameLine2.Substring(0, NameLineChars).ToString();
                        }
                        else
                        {
                            // The centring offset assumes about 8 px per character, divided by 8.
                            // Example: PaperWidth 200 with 10 characters gives (200-80)/8 = 15.
                            NameLine2X = (PaperWidth - NameLine2.Length * 8) / 8;
                        }


                        // The first name line uses NameLeftX, which stays 0, so only the second
                        // line can be centred.
                        e.Graphics.DrawString(NameLine1, font18B, brushBlack, new Point(NameLeftX, NameLine1Y));
                        e.Graphics.DrawString(NameLine2, font18B, brushBlack, new Point(NameLine2X, NameLine2Y));
                        // The header text moves down 20 px to make room for the second name line.
                        HeaderTextY = HeaderTextY + 20;
                        if (photo_aray.Length > 4)
                        {
                            // These positions serve the no-header layout under a two-line name.
                            // When a header is configured, columnY and the BillHeaderY values are
                            // recomputed after the header lines are drawn.
                            AddressY = 83;
                            columnY = 101;
                            SameColumnY = 112;
                            CustMobY = 125;
                            BillHeaderY1 = 120;
                        }
                        else
                        {
                            AddressY = 53;
                            columnY = 71;
                            SameColumnY = 82;
                            CustMobY = 95;
                            BillHeaderY1 = 82;
                            BillHeaderY2 = 94;
                        }
                    }
                    else
                    {
                        // The same centring is used for a one-line name. Example: PaperWidth 304 with
                        // 12 characters gives (304-96)/8 = 26.
                        int NameCenterX = (PaperWidth - NameLength * 8) / 8;
                        e.Graphics.DrawString(CName, font18B, brushBlack, new Point(NameCenterX, NameLine1Y));

                        if (photo_aray.Length > 4)
                        {
                            // AddressY is the y of the address line. The contact number goes 13 px
                            // below it, in the branch where no header is configured.
                            AddressY = 70;
                        }
                        else
                        {
                            AddressY = 40;
                        }
                    }
                    // A configured header replaces the address and contact lines. Its lines start
                    // at HeaderStartX and HeaderTextY, 15 px apart.
                    if (BillHeader != string.Empty)
                    {
                        int LineCount = 0;

                        // The header is split on Environment.NewLine only to count its lines.
                        // StringReader then reads that many lines. Text whose line breaks differ
                        // from Environment.NewLine is counted as fewer lines, so only that many
                        // are read and drawn.
                        string[] lines = BillHeader.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        LineCount = lines.Length;
                        string[] tempdata = new string[LineCount];

                        System.IO.StringReader Headersr = new System.IO.StringReader(BillHeader);

                        for (int j = 0; j < LineCount; j++)
                        {
                            tempdata[j] = Headersr.ReadLine();
                            // From here BillHeader holds only the current line. Once the loop ends
                            // it holds the last line or its last remainder, and the later
                            // BillHeader tests in the customer-details block see that value.
                            BillHeader = tempdata[j];
                            // A line longer than HeaderColWidth is split at HeaderColWidth-1, and the
                            // rest goes on the next line, 15 px down, split again while still too long.
                            if (BillHeader.Length > HeaderColWidth)
                            {
                                int HeadLen = BillHeader.Length;
                                // Example with HeaderColWidth 40 and an 85-character line. Pass 1
                                // draws 39 characters and leaves 46, which is not drawn since 46 >
                                // 40. Pass 2 draws the next 39, 15 px down, and draws the last 7 a
                                // further 15 px down. HeaderTextY ends 45 px below where the line
                                // began.
                                while (HeadLen > HeaderColWidth)
                                {
                                    string HeaderPart1 = BillHeader.Substring(0, HeaderColWidth - 1).ToString();
                                    string HeaderPart2 = BillHeader.Substring(HeaderColWidth - 1).ToString();
                                    e.Graphics.DrawString(HeaderPart1, font10R, Brushes.Black, new Point(HeaderStartX, HeaderTextY));
                                    if (HeaderPart2.Length <= HeaderColWidth) e.Graphics.DrawString(HeaderPart2, font10R, Brushes.Black, new Point(HeaderStartX, HeaderTextY + 15));

                                    BillHeader = HeaderPart2;
                                    HeadLen = BillHeader.Length;
                                    HeaderTextY = HeaderTextY + 15;
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(BillHeader, font10R, Brushes.Black, new Point(HeaderStartX, HeaderTextY));
                            }
                            HeaderTextY = HeaderTextY + 15;
                        }
                        // After the header, the rule goes 2 px above the next free line. The
                        // bill-number, date and column-head lines then follow at fixed offsets
                        // from HeaderTextY.
                        columnY = HeaderTextY - 2;
                        BillHeaderY1 = 12 + HeaderTextY;
                        BillHeaderY2 = 30 + HeaderTextY;
                        BillHeaderY3 = 40 + HeaderTextY;
                        BillHeaderY4 = 50 + HeaderTextY;
                        lenheader4 = 60 + HeaderTextY;
                        HeaderStartY = 62 + HeaderTextY;
                    }
                    else
                    {
                        // An address over 40 characters is drawn from x 0 without centring.
                        // Shorter ones are centred at about 8 px per character.
                        if (Caddress.Length > 40)
                        {
                            e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(0, AddressY));
                        }
                        else
                        {
                            // Example: PaperWidth 304 and an address of 20 characters gives
                            // (304-160)/2 = 72.
                            int AddressCenterX = (PaperWidth - (Caddress.Length * 8)) / 2;
                            e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(AddressCenterX, AddressY));
                        }

                        // The contact number follows the same 40-character rule. When not centred
                        // it is drawn at NameLeftX, which is 0.
                        if (Contactno.Length > 40)
                        {
                            e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(NameLeftX, AddressY + 13));
                        }
                        else
                        {
                            int ContactCenterX = (PaperWidth - (Contactno.Length * 8)) / 2;
                            e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(ContactCenterX, AddressY + 13));
                        }
                    }

                    // This rule separates the shop block from the customer and bill-number block.
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, columnY));
                    // Customer details need the setting to be exactly "True" and a non-empty
                    // customer name. The mobile and address lines are then drawn with their labels
                    // even when those boxes are empty.
                    if (ShowCustDtls == "True")
                    {
                        if (txtCustomerName.Text != string.Empty)
                        {
                            // With customer lines present, the bill-number block and rows are
                            // pushed down further. The offsets are taken from HeaderTextY when a
                            // header was drawn, and fixed by logo or no logo otherwise.
                            if (BillHeader != string.Empty)
                            {
                                SameColumnY = 9 + HeaderTextY;
                                CustMobY = 23 + HeaderTextY;
                                BillHeaderY1 = 38 + HeaderTextY;
                                BillHeaderY2 = 52 + HeaderTextY;
                                BillHeaderY3 = 60 + HeaderTextY;
                                BillHeaderY4 = 70 + HeaderTextY;
                                lenheader4 = 80 + HeaderTextY;
                                HeaderStartY = 82 + HeaderTextY;
                            }
                            else
                            {

                                if (photo_aray.Length > 4)
                                {
                                    BillHeaderY1 = 138;
                                    BillHeaderY2 = 152;
                                    BillHeaderY3 = 160;
                                    BillHeaderY4 = 170;
                                    lenheader4 = 180;
                                    HeaderStartY = 183;
                                }
                                else
                                {
                                    BillHeaderY1 = 108;
                                    BillHeaderY2 = 122;
                                    BillHeaderY3 = 130;
                                    BillHeaderY4 = 140;
                                    lenheader4 = 150;
                                    HeaderStartY = 153;
                                }

                            }
                            // The name sits on the left at SameColumnY and the mobile number on
                            // the right at CustMobY, which lies 14 px lower in the header case.
                            e.Graphics.DrawString("Name :" + txtCustomerName.Text, font10R, Brushes.Black, new Point(LeftColX, SameColumnY));
                            e.Graphics.DrawString("Mob : " + txtCustomerPhone.Text, font10R, Brushes.Black, new Point(RightColX, CustMobY));
                            // An address takes its own line below the mobile number, and the
                            // bill-number block and the rows move down by that line.
                            if (txtaddress.Text != string.Empty)
                            {
                                CustMobY = CustMobY + 15;
                                BillHeaderY1 += 15; BillHeaderY2 += 15; BillHeaderY3 += 15; BillHeaderY4 += 15; lenheader4 += 15; HeaderStartY += 15;
                            }
                            e.Graphics.DrawString("Address : " + txtaddress.Text, font10R, Brushes.Black, new Point(AddressX, CustMobY));
                        }

                    }
                    // "PARCEL" and the bill number share the first line of the bill block, at the
                    // left and right columns.
                    e.Graphics.DrawString("PARCEL ", font10R, Brushes.Black, new Point(ParcelX, BillHeaderY1));
                    e.Graphics.DrawString("Bill No : " + maxBillNo, font10R, Brushes.Black, new Point(BillNoX, BillHeaderY1));
                    // BillTimeDate is the business date (no time of day); the time is the clock's, as
                    // saved in Bill.Time. "hh" is the 12-hour clock, paired with "tt" for AM/PM.
                    e.Graphics.DrawString("Date : " + BillTimeDate.ToString("dd/MM/yyyy"), font10R, Brushes.Black, new Point(DateX, BillHeaderY2));
                    e.Graphics.DrawString("TIME : " + DateTime.Now.ToString("hh:mm tt"), font10R, Brushes.Black, new Point(TimeX, BillHeaderY2));
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, BillHeaderY3));
                    e.Graphics.DrawString("Sr ", font10B, Brushes.Black, new Point(2, BillHeaderY4));
                    e.Graphics.DrawString("Item Name    ", font10B, Brushes.Black, new Point(ItemNameX, BillHeaderY4));
                    string exchanger = "";
                    string exchanger2 = "";
                    // With ExchangeColumnOnPrint "Qty", the head at QtyColX reads "Qty" and the
                    // one at RateColX reads "Rate". Any other value reverses them. The row values
                    // below follow the same switch.
                    if (ExchangeColumnOnPrint == "Qty")
                    {
                        exchanger = "Rate";
                        exchanger2 = "Qty";
                    }
                    else
                    {
                        exchanger = "Qty";
                        exchanger2 = "Rate";
                    }
                    e.Graphics.DrawString(exchanger2, font10B, Brushes.Black, new Point(QtyColX, BillHeaderY4));
                    // On "POS 58" a single head "Amt/Rate" or "Amt/Qty" covers the last column,
                    // because each row prints "amount/value" there.
                    if (PrinterForBill == "POS 58")
                    {
                        e.Graphics.DrawString("Amt/" + exchanger, font10B, Brushes.Black, new Point(RateColX - 3, BillHeaderY4));
                    }
                    else
                    {
                        e.Graphics.DrawString(exchanger, font10B, Brushes.Black, new Point(RateColX - 3, BillHeaderY4));
                        e.Graphics.DrawString("Amt     ", font10B, Brushes.Black, new Point(AmtColX, BillHeaderY4));
                    }

                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, lenheader4));
                }

                // A row counts only when its name, UOM, qty, rate and subtotal cells are all
                // non-null. CondStr starts with "0" so the IN list is never empty. For example,
                // codes 12 and 15 give "0,12,15".
                int RowCountByBill = 0;
                string CondStr = "0";
                foreach (DataGridViewRow Grow in dgvCounter.Rows)
                {
                    if (Grow.Cells[ColumnItemName].Value != null && Grow.Cells[ColumnUOM].Value != null && Grow.Cells[ColumnQty].Value != null && Grow.Cells[ColumnRate].Value != null && Grow.Cells[ColumnSubTotal].Value != null)
                    {
                        RowCountByBill++;
                        CondStr = CondStr + "," + Grow.Cells[ColumnItemCode].Value.ToString();
                    }
                }

                // dt holds one row per distinct category among the billed item codes, each with a
                // zero ItemCount. The column is made writable because SetField below writes the
                // counts.
                System.Data.DataTable dt = objdal.GetDataTable("SELECT DISTINCT  PD.CatagoryName, 0 AS ItemCount FROM ProductDtls PD INNER JOIN UnitMaster um ON pd.UnitCode=um.UnitCode where itemcode in (" + CondStr + ") GROUP BY CatagoryName ORDER  BY CatagoryName");
                dt.Columns["ItemCount"].ReadOnly = false;
                // This counts the grid rows still to print (from `_Line` on, so a later page
                // leaves out the rows of the pages before) by category name, including rows the
                // completeness test above skipped. The totals must match the rows actually
                // printed for a subtotal to appear.
                foreach (DataGridViewRow Grow in dgvCounter.Rows)
                {
                    if (Grow.Index < _Line) continue;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (Convert.ToString(dt.Rows[i]["CatagoryName"]) == Convert.ToString(Grow.Cells[ColumnCateName].Value))
                        {
                            int cnt = Convert.ToInt32(dt.Rows[i]["ItemCount"]) + 1;
                            dt.Rows[i].SetField("ItemCount", cnt);
                        }
                    }
                }

                // NextY is the running offset of the next row below HeaderStartY. RefQty and
                // RefTotal gather one category's sums for its subtotal line.
                int NextY = 0;
                double RefQty = 0, RefTotal = 0;
                string Strrate, Strqty, Strsubtotal, UomText;
                double MaxRate = 0, MaxQty = 0, MaxSubTotal = 0;
                int RateLen = 0, QtyLen = 0, SubTotalLen = 0;
                int maxcount, printcount;

                // The widest rate, qty and subtotal are found over rows 0 to RowCountByBill-1, so
                // every page aligns its numbers the same way. Rate and subtotal are measured in
                // "N" format. For example, a top rate of 1250 gives "1,250.00" in an en-US style
                // culture, 8 characters. A cell whose text does not parse throws into the catch.
                for (int z = 0; z < RowCountByBill; z++)
                {
                    if (MaxRate < double.Parse(dgvCounter.Rows[z].Cells[ColumnRate].Value.ToString()))
                    {
                        MaxRate = double.Parse(dgvCounter.Rows[z].Cells[ColumnRate].Value.ToString());
                    }
                    Strrate = string.Format("{0:N}", MaxRate);
                    RateLen = Strrate.ToString().Length;

                    if (MaxQty < double.Parse(dgvCounter.Rows[z].Cells[ColumnQty].Value.ToString()))
                    {
                        MaxQty = double.Parse(dgvCounter.Rows[z].Cells[ColumnQty].Value.ToString());
                    }
                    QtyLen = MaxQty.ToString().Length;

                    if (MaxSubTotal < double.Parse(dgvCounter.Rows[z].Cells[ColumnSubTotal].Value.ToString()))
                    {
                        MaxSubTotal = double.Parse(dgvCounter.Rows[z].Cells[ColumnSubTotal].Value.ToString());
                    }
                    Strsubtotal = string.Format("{0:N}", MaxSubTotal);
                    SubTotalLen = Strsubtotal.ToString().Length;
                }

                maxcount = RowCountByBill;
                printcount = 1;
                // `_Line` is a field, so after a page break the next call continues at the row
                // that did not fit. printcount is the 1-based serial number and keeps counting
                // across pages.
                for (; _Line < maxcount; _Line++)
                {
                    printcount = _Line + 1;
                    // The page-break test uses `y`, where this row starts on the page (below the
                    // header and the rows drawn so far). Its text starts a line down (up to RowSpace)
                    // and takes up to RowSpaceWrap, so a row that would not end above the bottom
                    // margin ends the page before it is drawn, and is drawn first on the next page.
                    if (y + RowSpace + RowSpaceWrap > e.MarginBounds.Bottom)
                    {

                        flagPrint = "false";
                        e.HasMorePages = true;
                        return;
                    }
                    // Each drawn row sets flagPrint back to "true". After the last page it stays
                    // "true", which gives the next job its header.
                    flagPrint = "true";
                    int RateLenDiff = 0;
                    int QtyLenDiff = 0;
                    int SubTotalLenDiff = 0;
                    // Each value is pushed right by about 5 px per character it is shorter than
                    // the widest, so the numbers line up at the right. Example: RateLen 8 and a
                    // rate of "50.00" (5 characters) give a difference of 3, so QtyX = QtyColX +
                    // 15. A difference above 5 (above 3 for qty) keeps the base x.
                    int QtyX = QtyColX;
                    int RateX = RateColX;
                    int AmtX = AmtColX;

                    Strrate = Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnRate].Value);
                    // The rate is parsed in the current culture and reformatted with "N", which
                    // adds group separators and two decimals, the same way the widest rate was
                    // measured.
                    Strrate = string.Format("{0:N}", Convert.ToDouble(Strrate));
                    RateLenDiff = RateLen - Strrate.ToString().Length;
                    if (RateLenDiff == 1)
                    {
                        QtyX = QtyColX + 5;
                    }
                    else if (RateLenDiff == 2)
                    {
                        QtyX = QtyColX + 10;
                    }
                    else if (RateLenDiff == 3)
                    {
                        QtyX = QtyColX + 15;
                    }
                    else if (RateLenDiff == 4)
                    {
                        QtyX = QtyColX + 19;
                    }
                    else if (RateLenDiff == 5)
                    {
                        QtyX = QtyColX + 23;
                    }
                    else if (RateLenDiff == 0)
                    {
                        QtyX = QtyColX;
                    }


                    // The qty is used as the cell's own text, without reformatting. Its shift
                    // moves RateX, the column where qty sits unless ExchangeColumnOnPrint is
                    // "Qty".
                    Strqty = Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnQty].Value);
                    QtyLenDiff = QtyLen - Strqty.ToString().Length;
                    if (QtyLenDiff == 1)
                    {
                        RateX = RateColX + 5;
                    }
                    else if (QtyLenDiff == 2)
                    {
                        RateX = RateColX + 10;
                    }
                    else if (QtyLenDiff == 3)
                    {
                        RateX = RateColX + 15;
                    }
                    else if (QtyLenDiff == 0)
                    {
                        RateX = RateColX;
                    }

                    // The subtotal is reformatted with "N" as well. Its length difference moves
                    // the Amt column, or is unused on "POS 58", where AmtX is never drawn.
                    Strsubtotal = Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnSubTotal].Value);
                    Strsubtotal = string.Format("{0:N}", Convert.ToDouble(Strsubtotal));
                    SubTotalLenDiff = SubTotalLen - Strsubtotal.ToString().Length;
                    if (SubTotalLenDiff == 1)
                    {
                        AmtX = AmtColX + 5;
                    }
                    else if (SubTotalLenDiff == 2)
                    {
                        AmtX = AmtColX + 10;
                    }
                    else if (SubTotalLenDiff == 3)
                    {
                        AmtX = AmtColX + 15;
                    }
                    else if (SubTotalLenDiff == 4)
                    {
                        AmtX = AmtColX + 19;
                    }
                    else if (SubTotalLenDiff == 5)
                    {
                        AmtX = AmtColX + 23;
                    }
                    else if (SubTotalLenDiff == 0)
                    {
                        AmtX = AmtColX;
                    }

                    string SameQtyRate = "";
                    string SameRateQty = "";
                    // ExchangeColumnOnPrint == "Qty" swaps which of rate and qty goes in the
                    // middle column. The header above uses the same switch, so both must change
                    // together.
                    if (ExchangeColumnOnPrint == "Qty")
                    {
                        SameQtyRate = Strrate;
                        SameRateQty = Strqty;
                    }
                    else
                    {
                        SameQtyRate = Strqty;
                        SameRateQty = Strrate;
                    }

                    // The category name drives both the ActAsBar lookup and the category subtotal
                    // matching below.
                    string CatName = Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnCateName].Value).ToString();
                    // A database lookup runs for every row. Only the exact text "True" for
                    // ActAsBar adds a third line with UOM and description (UomText).
                    str = "Select ActAsBar from CategoryMaster where Catname=N'" + CatName.Replace("'", "''") + "'";
                    // RetState is compared with "True" only, so any other result, including empty,
                    // gives the two-line row.
                    string RetState = clsUti.getvalue(str);

                    // UOM and description are joined with no separator between them.
                    UomText = Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnUOM].Value).ToString() + Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnDesc].Value).ToString();
                    string ItemName = Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnItemName].Value).ToString();

                    // Every cell string begins with "\n", so its text starts one line below
                    // HeaderStartY + NextY, which is the gap the page-break test allows for. The
                    // serial number prints as, for example, "3.".
                    e.Graphics.DrawString("\n" + printcount.ToString() + ".", font, brushBlack, CounterPrintSpace, HeaderStartY + NextY);
                    // A name longer than ItemNameChars characters is split across two lines with
                    // a hyphen. Example: ItemNameChars 10 puts the first 9 characters plus "-" on
                    // the first line and the rest on the second. The second line is not wrapped
                    // again, and the row advances by RowSpaceWrap.
                    if (ItemName.Length > ItemNameChars)
                    {
                        // The hyphen counts beyond ItemNameChars - 1. For example, "Chicken
                        // Biryani" with 10 gives "Chicken B-" and "iryani".
                        string NamePart1 = ItemName.Substring(0, ItemNameChars - 1).ToString() + '-';
                        string NamePart2 = ItemName.Substring(ItemNameChars - 1).ToString();
                        e.Graphics.DrawString("\n" + NamePart1 + "\n" + NamePart2, font, brushBlack, ItemNameX, HeaderStartY + NextY);
                        // The middle column shows qty or rate according to ExchangeColumnOnPrint,
                        // at the x aligned from the rate widths.
                        e.Graphics.DrawString("\n" + SameRateQty + "\n", font, brushBlack, QtyX, HeaderStartY + NextY);
                        // "POS 58" prints "amount/value" in the RateX column with no separate Amt
                        // column. Any other printer prints the value at RateX and the amount at
                        // AmtX.
                        if (PrinterForBill == "POS 58")
                        {
                            if (RetState == "True")
                            {
                                e.Graphics.DrawString("\n" + Strsubtotal + "/" + SameQtyRate + "\n" + UomText + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + Strsubtotal + "/" + SameQtyRate + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                            }
                        }
                        else
                        {
                            if (RetState == "True")
                            {
                                e.Graphics.DrawString("\n" + SameQtyRate + "\n" + UomText + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + SameQtyRate + "\n", font, brushBlack, RateX, HeaderStartY + NextY);

                            }

                            e.Graphics.DrawString("\n" + Strsubtotal + "\n", font, brushBlack, AmtX, HeaderStartY + NextY);
                        }

                        // A wrapped row always advances by RowSpaceWrap, with no extra 8 px for a
                        // UOM line.
                        NextY += RowSpaceWrap;
                    }
                    else
                    {
                        // An unwrapped row prints the name straight from the cell text.
                        e.Graphics.DrawString("\n" + Convert.ToString(dgvCounter.Rows[_Line].Cells[ColumnItemName].Value), font, brushBlack, ItemNameX, HeaderStartY + NextY);
                        e.Graphics.DrawString("\n" + SameRateQty + "\n", font, brushBlack, QtyX, HeaderStartY + NextY);
                        if (PrinterForBill == "POS 58")
                        {

                            if (RetState == "True")
                            {
                                e.Graphics.DrawString("\n" + Strsubtotal + "/" + SameQtyRate + "\n" + UomText + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                                // The UOM/description line makes this row alone 8 px taller.
                                NextY += 8;
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + Strsubtotal + "/" + SameQtyRate + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                            }
                        }
                        else
                        {
                            if (RetState == "True")
                            {
                                e.Graphics.DrawString("\n" + SameQtyRate + "\n" + UomText + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                                // As on "POS 58", the extra UOM line adds 8 px to this row only.
                                NextY += 8;
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + SameQtyRate + "\n", font, brushBlack, RateX, HeaderStartY + NextY);
                            }

                            e.Graphics.DrawString("\n" + Strsubtotal + "\n", font, brushBlack, AmtX, HeaderStartY + NextY);
                        }

                        // An unwrapped row advances by RowSpace (8 more for a bar row). A wrapped
                        // row advances by RowSpaceWrap instead.
                        NextY += RowSpace;
                    }

                    // In "CATEGORY WISE" the per-category counter in `dt` counts down. When it
                    // reaches 0, the category's last row has printed, so the category's qty and
                    // total are summed, the subtotal block is drawn and the sums are cleared.
                    if (BillPrintFormat == "CATEGORY WISE")
                    {
                        for (int a = 0; a < dt.Rows.Count; a++)
                        {
                            // A row with an empty category name never counts down or triggers a
                            // subtotal.
                            if (CatName != string.Empty)
                            {
                                if (dt.Rows[a]["CatagoryName"].ToString() == CatName)
                                {
                                    // ItemCount counts down by one for each printed row of this
                                    // category. It counts from `_Line` on the current page, which
                                    // includes rows the completeness test skipped.
                                    int cnt = Convert.ToInt32(dt.Rows[a]["ItemCount"]) - 1;
                                    dt.Rows[a].SetField("ItemCount", cnt);
                                }

                                if (dt.Rows[a]["ItemCount"].ToString() == "0" && dt.Rows[a]["CatagoryName"].ToString() == CatName)
                                {
                                    // The category's rows need not stand together and may be on
                                    // earlier pages, so its qty and total are summed from all the
                                    // rows printed so far.
                                    for (int r = 0; r <= _Line; r++)
                                    {
                                        if (Convert.ToString(dgvCounter.Rows[r].Cells[ColumnCateName].Value) == CatName)
                                        {
                                            RefQty += Convert.ToDouble(dgvCounter.Rows[r].Cells[ColumnQty].Value);
                                            RefTotal += Convert.ToDouble(dgvCounter.Rows[r].Cells[ColumnSubTotal].Value);
                                        }
                                    }
                                    // The block takes 30 px: a rule 9 px below the row, the name
                                    // with Qty and Total 20 px below, then a rule at the new
                                    // NextY. The sums print with plain ToString, so no currency or
                                    // decimal formatting applies.
                                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, HeaderStartY + NextY + 9));
                                    e.Graphics.DrawString(CatName, font10B, Brushes.Black, new Point(ColName, HeaderStartY + NextY + 20));
                                    e.Graphics.DrawString("    Qty : " + RefQty.ToString(), font10B, Brushes.Black, new Point(ColQty1, HeaderStartY + NextY + 20));
                                    e.Graphics.DrawString("    Total : " + RefTotal.ToString(), font10B, Brushes.Black, new Point(ColBillNo, HeaderStartY + NextY + 20));
                                    NextY = NextY + 30;
                                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, HeaderStartY + NextY));
                                    // The sums are cleared so the next category's subtotal starts
                                    // from zero.
                                    RefQty = 0;
                                    RefTotal = 0;
                                }
                            }
                        }
                    }


                    // `y` now marks where the next row would start, in page coordinates. The
                    // page-break test uses it before each row is drawn.
                    y = HeaderStartY + NextY;

                }



                // Reaching here means every counted row has printed, so this is the last page and
                // the totals follow directly below the rows.
                e.HasMorePages = false;
                // From here NextY is an absolute y on the page, and the footer lines are placed at
                // fixed offsets from it.
                NextY = NextY + HeaderStartY;

                string STAmt = "", FinalAmt = "", strDiscountAmt = "", ChangeAmt = "", TotalSave = "", disamt2 = "", DisPer = "";
                // "{0:C}" formats in the current culture's currency. These labels must hold
                // numeric text or Convert throws and the catch below ends the page. The cash
                // discount box is read as the totals read it: text that is no number counts as 0.
                double cashDiscount;
                double.TryParse(txtcashdiscount.Text, out cashDiscount);
                // Each label is parsed in the current culture and formatted as currency. For
                // example, "1250" becomes "$1,250.00" in an en-US culture.
                STAmt = string.Format("{0:C}", Convert.ToDouble(lblSubTotalBill.Text));
                FinalAmt = string.Format("{0:C}", Convert.ToDouble(lblFinalamt.Text));
                strDiscountAmt = string.Format("{0:C}", Convert.ToDouble(lblRoundOffValue.Text));
                ChangeAmt = string.Format("{0:C}", Convert.ToDouble(lblChangeValue.Text));
                TotalSave = string.Format("{0:C}", Convert.ToDouble(lblSavedValue.Text));
                disamt2 = string.Format("{0:C}", cashDiscount);

                // The discount percent is printed as the raw text of its box.
                DisPer = txtDisPercent.Text;
                // In "DEFAULT" format a rule closes the item list. "CATEGORY WISE" has already
                // drawn one after the last category's subtotal.
                if (BillPrintFormat == "DEFAULT")
                {
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, NextY + 5));
                }

                // The total qty goes at the left on NextY + 15. Without it, everything below moves
                // up 10 px.
                if (ShowQtyOnBill == "True")
                {
                    e.Graphics.DrawString("Total Qty: " + lblQty.Text, font10R, Brushes.Black, new Point(DateX, NextY + 15));
                }
                else
                {
                    NextY = NextY - 10;
                }

                // When F9Pressed is "Yes", only the subtotal and a thank-you line are printed,
                // with no final total, frame or configured footer. It is then cleared, so the next
                // print gets the full footer unless it is set again.
                if (F9Pressed == "Yes")
                {
                    e.Graphics.DrawString("Sub Total Amt:" + STAmt, font10R, Brushes.Black, new Point(SubTotalX, NextY + 30));
                    e.Graphics.DrawString("            --- Thank You Visit Again ---", font10R, Brushes.Black, new Point(FooterX, NextY + 45));

                    F9Pressed = "";
                }
                else
                {
                    // These offsets from NextY place the discount line, the final total, the
                    // counter and cashier line and the footer. The discount and counter settings
                    // below move them.
                    int DiscountY = 45;
                    int LineY = 60;
                    int FooterY = 100;
                    int CounterLineY = 80;
                    if (ShowRoundoff == "True")
                    {
                        // The round-off label's own text and value print on the right, on the same
                        // line as the total qty.
                        e.Graphics.DrawString(lblRoundOff.Text + strDiscountAmt, font10R, Brushes.Black, new Point(RoundOffX, NextY + 15));
                    }
                    if (ShowSubTotal == "True")
                    {
                        e.Graphics.DrawString("Sub Total Amt:" + STAmt, font10R, Brushes.Black, new Point(SubTotalX, NextY + 30));
                    }
                    else
                    {
                        // Without the subtotal line, every line below moves up 20 px.
                        NextY = NextY - 20;
                    }
                    // The discount line also appears whenever the cash discount box holds a
                    // positive number, even with ShowDiscount off. It moves the frame and final
                    // total down 15 px and the counter line and footer down 25. For example, the
                    // top rule goes from NextY + 34 to NextY + 49.
                    if (ShowDiscount == "True" || cashDiscount > 0)
                    {
                        DiscountY = 50;
                        LeftBarY = 69; RightBarY = 69;
                        TopRuleY = 49; BottomRuleY = 68;
                        LineY = 75;
                        CounterLineY = CounterLineY + 25;
                        FooterY = FooterY + 25;
                        e.Graphics.DrawString("Dis % : " + DisPer, font10R, Brushes.Black, new Point(LeftColX, NextY + DiscountY));
                        e.Graphics.DrawString("Dis Amt : " + disamt2, font10R, Brushes.Black, new Point(RightColX, NextY + DiscountY));
                    }
                    else
                    {
                        // Without a discount line the frame and everything after it move up 10 px.
                        NextY = NextY - 10;
                    }
                    // The frame is drawn as text: underscore strings in the large font form the
                    // top and bottom edges, and "|" characters the side bars. The final total sits
                    // between them at LineY.
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(TopRuleX, NextY + TopRuleY));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(LeftBarX, NextY + LeftBarY));
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(BottomRuleX, NextY + BottomRuleY));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(RightBarX, NextY + RightBarY));
                    e.Graphics.DrawString("Final Total Amt: " + FinalAmt, font10B, Brushes.Black, new Point(FinalAmtX, NextY + LineY));
                    // The counter number and the cashier name share one line, at the left and
                    // right columns.
                    if (ShowCounterNo == "True")
                    {
                        e.Graphics.DrawString("Counter No. : " + counterno, font10R, Brushes.Black, new Point(CounterNoX, NextY + CounterLineY));
                    }
                    if (ShowUserName == "True")
                    {
                        e.Graphics.DrawString("Cashier : " + UserName, font10R, Brushes.Black, new Point(CashierX, NextY + CounterLineY));
                    }

                    // With neither line shown, the footer moves up 15 px into the gap.
                    if (ShowCounterNo != "True" && ShowUserName != "True")
                    {
                        FooterY = FooterY - 15;
                    }

                    // The footer text is read for the current financial year and stored in the
                    // BillFooter field, which the loop below overwrites line by line.
                    BillFooter = clsUti.getvalue("Select BillFooter From BillConfig where Fyearid=" + FYearId);
                    if (BillFooter != string.Empty)
                    {
                        int LineCount = 0;
                        // As with the header, only as many lines are read as the
                        // Environment.NewLine split counts.
                        string[] lines = BillFooter.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        LineCount = lines.Length;
                        string[] tempdata = new string[LineCount];

                        System.IO.StringReader Footersr = new System.IO.StringReader(BillFooter);
                        int FooterStartX = 0;
                        for (int j = 0; j < LineCount; j++)
                        {
                            tempdata[j] = Footersr.ReadLine();
                            BillFooter = tempdata[j];
                            // A wrapped footer line draws its remainder one line down, split again
                            // while still too long. FooterY is then advanced for each chunk and once more
                            // after the line.
                            if (BillFooter.Length > ColWidth)
                            {
                                int FootLen = BillFooter.Length;
                                // Example with ColWidth 40 and a 50-character line: 39 characters
                                // at FooterY, the last 11 at FooterY + 15, then FooterY advances
                                // 15 in the loop and 15 after it, 30 in all.
                                while (FootLen > ColWidth)
                                {
                                    string FooterPart1 = BillFooter.Substring(0, ColWidth - 1).ToString();
                                    string FooterPart2 = BillFooter.Substring(ColWidth - 1).ToString();
                                    e.Graphics.DrawString(FooterPart1, font10R, Brushes.Black, new Point(FooterStartX, NextY + FooterY));
                                    if (FooterPart2.Length <= ColWidth) e.Graphics.DrawString(FooterPart2, font10R, Brushes.Black, new Point(FooterStartX, NextY + FooterY + 15));
                                    BillFooter = FooterPart2;
                                    FootLen = BillFooter.Length;
                                    FooterY = FooterY + 15;
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(BillFooter, font10R, Brushes.Black, new Point(FooterStartX, NextY + FooterY));
                            }
                            FooterY = FooterY + 15;
                        }

                        // A fixed credit line in the small font prints below the footer only when
                        // the setting is exactly "False".
                        if (HideSWCompanyName == "False")
                        {
                            e.Graphics.DrawString("      RenroDor Dev.Pvt.Ltd (http://www.renrodor.example)", font7, Brushes.Black, new Point(FooterX, NextY + FooterY));
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("      --- Thank You Visit Again ---", font10R, Brushes.Black, new Point(FooterX, NextY + FooterY));
                        if (HideSWCompanyName == "False")
                        {
                            e.Graphics.DrawString("      RenroDor Dev.Pvt.Ltd (http://www.renrodor.example)", font7, Brushes.Black, new Point(FooterX, NextY + FooterY + 20));
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Any failure is logged and shown, and the handler returns without setting
                // HasMorePages, which ends the print job at this page.
                DataAccessClass.SendExcepToDB(ex);
                // The message box shows the raw exception text, so a bad number in a grid cell or
                // total label appears here.
                MessageBox.Show(ex.Message);
            }
        }

    }
}
