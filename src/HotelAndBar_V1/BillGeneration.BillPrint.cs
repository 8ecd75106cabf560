/*
 * Draws one page of a printed bill for a roll-paper printer, working as a PrintPage handler over
 * the form's bill grid and settings. Each call first picks column positions, row heights and fonts
 * from the printer and font-size settings. Then it draws the header (logo, company name,
 * configured header or address, customer, table and column titles), then grid rows from the form
 * field _Line onward, with optional per-category subtotal blocks, and after the last row the
 * totals, GST block and footer. When the next row would pass the bottom margin, the call sets
 * flagPrint to "false" and HasMorePages and returns, so the next call continues at _Line with no
 * header. The fields qty and subTot carry category totals across those calls and are zeroed only
 * when _Line is 0.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Media;
using System.Management;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        #region Print Handlers

        // A category's running quantity and subtotal, kept from page to page of one bill.
        double qty = 0; double subTot = 0;

        /// <summary>
        /// Runs once per printed page. Most of its input is form state: grid rows, label and
        /// text-box values, string settings compared with literal values such as "True", and the
        /// paging fields _Line and flagPrint. It also reads from the database and, for bills
        /// printed with F9Pressed set to "Yes", writes to it.
        /// </summary>
        private void BillPrintBarItemFirst(object sender, PrintPageEventArgs e)
        {
            double pageY; int tableRowY, dateRowY, headerLineY, columnHeaderY, columnLineY, itemStartY, headerSeparatorY,
             customerNameY, customerPhoneY, wrappedItemHeight, itemLineHeight, paperWidth, companyNameOffset, maxItemNameLength,
             gstPercentX, cgstX, sgstX, gstAmtX, srNoX, itemNameX, rateColumnX, qtyColumnX, amountColumnX, companyNameLength,
             nameLeftX, companyLine2Y, companyLine1Y, companyLine2X, addressY, maxHeaderChars, billHeaderX, billHeaderY,
             categoryNameX, categoryTotalX, subTotalX, footerCreditX, roundOffX, leftInfoX, rightInfoX, customerAddressX,
             parcelX, tableNoX, billNoX, dateX, billIdX, leftBarY, rightBarY, topRuleY, bottomRuleY, leftBarX, rightBarX,
             topRuleX, bottomRuleX, netTotalX, counterNoX, cashierX, footerWrapLength, headerWrapLength, timeX, itemRowCount;

            DataTable dt;
            try
            {
                // _Line is 0 only on the first page of a bill, so the category totals start from
                // zero there and carry over unchanged onto later pages.
                if (_Line == 0) { qty = 0; subTot = 0; }
                // pageY follows the drawing position for the page-break test. Continuation pages
                // set it back to 0 in the printer branches below.
                pageY = e.MarginBounds.Top;
                // Every layout variable gets a starting value here, so C#'s definite-assignment
                // rule holds on paths where a printer or font branch assigns nothing to it.
                tableRowY = 0; dateRowY = 0; headerLineY = 0; columnHeaderY = 0; columnLineY = 0; itemStartY = 0; headerSeparatorY = 0;
                customerNameY = 0; customerPhoneY = 0; wrappedItemHeight = 0; itemLineHeight = 0; paperWidth = 0; companyNameOffset = 0; maxItemNameLength = 0;
                gstPercentX = 0; cgstX = 0; sgstX = 0; gstAmtX = 0; srNoX = 0; itemNameX = 0; rateColumnX = 0; qtyColumnX = 0;
                amountColumnX = 0; companyNameLength = CName.Length; nameLeftX = 0; companyLine2Y = 0; companyLine1Y = 0; companyLine2X = 0; addressY = 0;
                maxHeaderChars = 0; billHeaderX = 0; billHeaderY = 0; categoryNameX = 0; categoryTotalX = 0; subTotalX = 0;
                footerCreditX = 0; roundOffX = 0; leftInfoX = 0; rightInfoX = 0; customerAddressX = 0; parcelX = 0; tableNoX = 0;
                billNoX = 0; dateX = 0; billIdX = 0; leftBarY = 0; rightBarY = 0; topRuleY = 0; bottomRuleY = 0;
                leftBarX = 0; rightBarX = 0; topRuleX = 0; bottomRuleX = 0; netTotalX = 0; counterNoX = 0; cashierX = 0;
                footerWrapLength = 0; headerWrapLength = 0; timeX = 0;

                // Two layouts: "POS 58" uses a 200-unit paper width with narrower columns, and
                // every other printer value uses the 304-unit layout in the else branch.
                if (PrinterForBill == "POS 58")
                {
                    srNoX = 2; itemNameX = 18; rateColumnX = 90; qtyColumnX = 130; amountColumnX = 207;
                    // On a bill's first page (flagPrint "true") itemStartY gets a default that the
                    // header branches below may replace. On a continuation page the rows start at
                    // the very top of the page, because no header is drawn.
                    if (flagPrint == "true") { itemStartY = 165; srNoX = 2; }
                    else { pageY = 0; itemStartY = 0; }
                    // maxHeaderChars is how many characters of the company name, address or
                    // contact line fit on one line. The wrap lengths set where configured header
                    // and footer lines are cut.
                    maxHeaderChars = 19; paperWidth = 200; footerWrapLength = 30; headerWrapLength = 30;
                    leftInfoX = 4; rightInfoX = 90; customerAddressX = 2; parcelX = 2; tableNoX = 2; billNoX = 145; dateX = 2; billIdX = 100; timeX = 110; subTotalX = 20;
                    roundOffX = 90; netTotalX = 20; footerCreditX = 2; counterNoX = 2; cashierX = 110;
                    Hline = "--------------------------------------------------------";

                    // A larger item font allows fewer item-name characters before wrapping and
                    // gives taller rows. wrappedItemHeight is the step after a two-line (wrapped)
                    // name, and itemLineHeight is the step after a single-line name.
                    if ((BillItemFont == "8") || (BillItemFont == string.Empty) || (BillItemFont == null))
                    {
                        font = new Font("Microsoft Sans Serif", 8);
                        maxItemNameLength = 10; wrappedItemHeight = 30; itemLineHeight = 15;
                    }
                    else if (BillItemFont == "9")
                    {
                        font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                        maxItemNameLength = 9; wrappedItemHeight = 33; itemLineHeight = 20;
                    }
                    else if (BillItemFont == "10")
                    {
                        font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
                        maxItemNameLength = 6; wrappedItemHeight = 35; itemLineHeight = 20;
                    }
                    else if (BillItemFont == "11")
                    {
                        font = new Font("Microsoft Sans Serif", 11, FontStyle.Regular);
                        maxItemNameLength = 5; wrappedItemHeight = 40; itemLineHeight = 25;
                    }
                    else if (BillItemFont == "12")
                    {
                        font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);
                        maxItemNameLength = 4; wrappedItemHeight = 45; itemLineHeight = 30;
                    }
                    // Y offsets (added to the final lineOffset) and X positions of the box drawn
                    // around the net total: two underscore rules plus a bar glyph at each side.
                    // The discount and GST branches near the end move them down.
                    leftBarY = 54; rightBarY = 54; topRuleY = 34; bottomRuleY = 53;
                    rightBarX = 253; leftBarX = 2; bottomRuleX = 5; topRuleX = 5; gstPercentX = 2;
                    cgstX = 35; sgstX = 100; gstAmtX = 165;
                }
                else
                {
                    // Layout for every printer value other than "POS 58": the rate, quantity and
                    // amount columns sit further right to use the wider paper.
                    srNoX = 2; itemNameX = 23; rateColumnX = 150; qtyColumnX = 205; amountColumnX = 235;
                    if (flagPrint == "true") { itemStartY = 148; srNoX = 2; }
                    else { pageY = 0; itemStartY = 0; }

                    maxHeaderChars = 22;
                    leftInfoX = 10; rightInfoX = 150; customerAddressX = 10; parcelX = 10; tableNoX = 10; billNoX = 208; dateX = 10; billIdX = 130; timeX = 115; paperWidth = 304;
                    Hline = "-------------------------------------------------------------";
                    // The category-subtotal X positions are set only in this branch. In the "POS
                    // 58" branch categoryNameX and categoryTotalX keep their starting value of 0.
                    categoryNameX = 7; categoryTotalX = 150; subTotalX = 60;
                    footerCreditX = 20; roundOffX = 150;
                    gstPercentX = 10; cgstX = 50; sgstX = 120; gstAmtX = 200;
                    leftBarY = 54; rightBarY = 54; topRuleY = 34; bottomRuleY = 53;
                    rightBarX = 258; leftBarX = 5; bottomRuleX = 8; topRuleX = 8;
                    // Same font table as in the narrow layout, but each size allows about seven
                    // more name characters. An empty or null BillItemFont takes the size 8 row.
                    if ((BillItemFont == "8") || (BillItemFont == string.Empty) || (BillItemFont == null))
                    {
                        font = new Font("Microsoft Sans Serif", 8);
                        maxItemNameLength = 17; wrappedItemHeight = 30; itemLineHeight = 15;

                    }
                    else if (BillItemFont == "9")
                    {
                        font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                        maxItemNameLength = 16; wrappedItemHeight = 33; itemLineHeight = 20;
                    }
                    else if (BillItemFont == "10")
                    {
                        font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
                        maxItemNameLength = 14; wrappedItemHeight = 35; itemLineHeight = 28;
                    }
                    else if (BillItemFont == "11")
                    {
                        font = new Font("Microsoft Sans Serif", 11, FontStyle.Regular);
                        maxItemNameLength = 13; wrappedItemHeight = 40; itemLineHeight = 25;
                    }
                    else if (BillItemFont == "12")
                    {
                        font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);
                        maxItemNameLength = 12; wrappedItemHeight = 45; itemLineHeight = 30;
                    }

                    // footerWrapLength and headerWrapLength of 40 let configured header and footer
                    // lines run 10 characters longer than on the narrow layout.
                    netTotalX = 50; counterNoX = 10; cashierX = 150; footerWrapLength = 40; headerWrapLength = 40;
                }

                // Company-name font: a larger size gets a smaller companyNameOffset, which is
                // added to the centred X only when the name fits on one line. Null or empty takes
                // size 10. Values outside 10 to 22 leave CpFont and the offset as they were.
                if ((CompanyNameFont == "10") || string.IsNullOrEmpty(CompanyNameFont) || (CompanyNameFont == null)) { CpFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold); companyNameOffset += 75; }
                else if (CompanyNameFont == "11") { CpFont = new Font("Microsoft Sans Serif", 11, FontStyle.Bold); companyNameOffset += 68; }
                else if (CompanyNameFont == "12") { CpFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold); companyNameOffset += 65; }
                else if (CompanyNameFont == "13") { CpFont = new Font("Microsoft Sans Serif", 13, FontStyle.Bold); companyNameOffset += 56; }
                else if (CompanyNameFont == "14") { CpFont = new Font("Microsoft Sans Serif", 14, FontStyle.Bold); companyNameOffset += 48; }
                else if (CompanyNameFont == "15") { CpFont = new Font("Microsoft Sans Serif", 15, FontStyle.Bold); companyNameOffset += 40; }
                else if (CompanyNameFont == "16") { CpFont = new Font("Microsoft Sans Serif", 16, FontStyle.Bold); companyNameOffset += 32; }
                else if (CompanyNameFont == "17") { CpFont = new Font("Microsoft Sans Serif", 17, FontStyle.Bold); companyNameOffset += 28; }
                else if (CompanyNameFont == "18") { CpFont = new Font("Microsoft Sans Serif", 18, FontStyle.Bold); companyNameOffset += 22; }
                else if (CompanyNameFont == "19") { CpFont = new Font("Microsoft Sans Serif", 19, FontStyle.Bold); companyNameOffset += 19; }
                else if (CompanyNameFont == "20") { CpFont = new Font("Microsoft Sans Serif", 20, FontStyle.Bold); companyNameOffset += 20; }
                else if (CompanyNameFont == "21") { CpFont = new Font("Microsoft Sans Serif", 21, FontStyle.Bold); companyNameOffset += 21; }
                else if (CompanyNameFont == "22") { CpFont = new Font("Microsoft Sans Serif", 22, FontStyle.Bold); companyNameOffset += 22; }

                // The whole header block is drawn only when flagPrint is "true", which the
                // caller's state gives on a bill's first page. The row loop sets flagPrint to
                // "false" before it asks for another page.
                if (flagPrint == "true")
                {
                    // A logo is drawn when photo_aray holds more than 4 bytes. The bitmap field is
                    // scaled into a 100 by 40 box at (100, 5), and the header text starts about 30
                    // units lower than without a logo.
                    if (photo_aray != null && photo_aray.Length > 4)
                    {
                        e.Graphics.DrawImage(bitmap, 100, 5, 100, 40);
                        billHeaderX = 30; billHeaderY = 70; companyLine1Y = 45; companyLine2Y = 60;
                        // These positions apply only while BillHeader, still holding its value
                        // from before the reload below, is empty. A configured header recomputes
                        // them further down.
                        if (BillHeader == string.Empty)
                        {
                            tableRowY = 105; dateRowY = 120; headerLineY = 130; columnHeaderY = 140; columnLineY = 150; itemStartY = 152;
                            headerSeparatorY = 95; customerNameY = 105; customerPhoneY = 120;
                        }
                    }
                    else
                    {
                        billHeaderX = 10; billHeaderY = 40; companyLine1Y = 10; companyLine2Y = 30;

                        if (BillHeader == string.Empty)
                        {
                            tableRowY = 75; dateRowY = 90; headerLineY = 100; columnHeaderY = 110; columnLineY = 120; itemStartY = 122;
                            headerSeparatorY = 65; customerNameY = 75; customerPhoneY = 90;
                        }
                    }
                    // Long names go on two lines. The first maxHeaderChars characters are drawn at
                    // x nameLeftX (0), and the rest is cut to maxHeaderChars. Example: on "POS 58"
                    // (19) a 45-character name prints 19 characters, then 19 of the remaining 26,
                    // and the last 7 are not drawn. Only a rest that fits is centred, at
                    // (paperWidth - length*8)/8; a 10-character rest on 304-unit paper lands at
                    // (304-80)/8 = 28.
                    if (companyNameLength > maxHeaderChars)
                    {
                        string nameLine1 = CName.Substring(0, maxHeaderChars).ToString();
                        string nameLine2 = CName.Substring(maxHeaderChars).ToString();
                        if (nameLine2.Length > maxHeaderChars)
                        {
                            nameLine2 = nameLine2.Substring(0, maxHeaderChars).ToString();
                        }
                        else
                        {
                            companyLine2X = ((paperWidth) - (nameLine2.Length * 8)) / 8;
                        }
                        e.Graphics.DrawString(nameLine1, CpFont, brushBlack, new Point(nameLeftX, companyLine1Y));
                        e.Graphics.DrawString(nameLine2, CpFont, brushBlack, new Point(companyLine2X, companyLine2Y));
                        // The configured header and the positions below move down 20 units to make
                        // room for the second name line.
                        billHeaderY = billHeaderY + 20;
                        if (photo_aray != null && photo_aray.Length > 4)
                        {

                            // With a logo and a two-line name, the address starts at 83 and the
                            // separator and customer rows follow from 101 on.
                            addressY = 83;
                            headerSeparatorY = 101; customerNameY = 112; customerPhoneY = 125;
                            tableRowY = 120;

                        }
                        else
                        {
                            // Without a logo, a two-line name pushes the address to 53 and the
                            // table and date rows to 82 and 95.
                            addressY = 53;

                            headerSeparatorY = 71; customerNameY = 82; customerPhoneY = 95;
                            tableRowY = 82;
                            dateRowY = 95;
                        }

                    }
                    else
                    {
                        int centeredX;
                        // Example: paperWidth 304, a 20-character name and font 10 (offset 75)
                        // give (304-160)/8 = 18, so the name starts at x 93.
                        centeredX = ((paperWidth) - (companyNameLength * 8)) / 8;
                        e.Graphics.DrawString(CName, CpFont, brushBlack, new Point(centeredX + (companyNameOffset), companyLine1Y));

                        if (photo_aray != null && photo_aray.Length > 4)
                        {
                            addressY = 70;
                        }
                        else
                        {
                            addressY = 40;
                        }
                    }
                    // The header text is read again from BillConfig for the current FYearId on
                    // every page where the header is drawn. The checks on BillHeader above used
                    // the value held from before this read.
                    BillHeader = clsUti.getvalue("Select BillHeader From BillConfig where Fyearid=" + FYearId + "");
                    if (BillHeader != string.Empty)
                    {
                        int headerLineCount = 0;
                        // The split only counts lines. The StringReader supplies the text, so the
                        // loop reads at most as many lines as the split found, and stops early
                        // when ReadLine returns null.
                        string[] headerSplit = BillHeader.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                        headerLineCount = headerSplit.Length;
                        string[] headerRows = new string[headerLineCount];
                        StringReader headerReader = new StringReader(BillHeader);
                        for (int headerIndex = 0; headerIndex < headerLineCount; headerIndex++)
                        {
                            headerRows[headerIndex] = headerReader.ReadLine();
                            if (headerRows[headerIndex] == null) { break; }
                            // BillHeader is overwritten line by line, so after this loop it holds
                            // only the last line (its last piece, if wrapped), not the configured
                            // text. The checks on BillHeader further down still see it as non-empty.
                            BillHeader = headerRows[headerIndex];

                            // Example on the narrow layout (wrap 30): a 70-character line prints
                            // 29 characters at Y, 29 at Y+15 and the last 12 at Y+30. The loop
                            // adds 15 twice and the step after it adds 15 more, so the next header
                            // line starts at Y+45.
                            if (BillHeader.Length > headerWrapLength)
                            {
                                int remaining = BillHeader.Length;
                                while (remaining > headerWrapLength)
                                {
                                    string headerPart1 = BillHeader.Substring(0, headerWrapLength - 1).ToString();
                                    string headerPart2 = BillHeader.Substring((headerWrapLength - 1)).ToString();
                                    e.Graphics.DrawString(headerPart1, font10R, Brushes.Black, new Point(billHeaderX, billHeaderY));
                                    // A rest still too long is split again on the next pass.
                                    if (headerPart2.Length <= headerWrapLength) { e.Graphics.DrawString(headerPart2, font10R, Brushes.Black, new Point(billHeaderX, billHeaderY + 15)); }
                                    BillHeader = headerPart2;
                                    remaining = BillHeader.Length;
                                    billHeaderY = billHeaderY + 15;
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(BillHeader, font10R, Brushes.Black, new Point(billHeaderX, billHeaderY));
                            }
                            // Every header line, wrapped or not, moves the header position down
                            // one 15-unit step.
                            billHeaderY = billHeaderY + 15;
                        }
                        // Everything below a configured header is placed from where the header
                        // ended. Example: billHeaderY 115 puts the table row at 127, the date at
                        // 145 and items from 177, plus the 15-unit headerOffset added later.
                        headerSeparatorY = billHeaderY;
                        tableRowY = 12 + billHeaderY;
                        dateRowY = 30 + billHeaderY;
                        headerLineY = 40 + billHeaderY;
                        columnHeaderY = 50 + billHeaderY;
                        columnLineY = 60 + billHeaderY;
                        itemStartY = 62 + billHeaderY;
                    }
                    else
                    {
                        // With no configured header, the address and contact number print instead.
                        // Text longer than maxHeaderChars goes flush left. Shorter text is centred
                        // at (paperWidth - length*8)/2; a 20-character address on 304-unit paper
                        // starts at x 72.
                        if (Caddress.Length > maxHeaderChars)
                        {
                            e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(0, addressY));
                        }
                        else
                        {
                            int addressX;
                            addressX = ((paperWidth) - (Caddress.Length * 8)) / 2;
                            e.Graphics.DrawString(Caddress, font10R, brushBlack, new Point(addressX, addressY));
                        }
                        // The contact number sits 13 units under the address. Long numbers start
                        // at nameLeftX, which is still 0.
                        if (Contactno.Length > maxHeaderChars)
                        {
                            e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(nameLeftX, addressY + 13));
                        }
                        else
                        {
                            int contactX;
                            contactX = ((paperWidth) - (Contactno.Length * 8)) / 2;
                            e.Graphics.DrawString(Contactno, font10R, brushBlack, new Point(contactX, addressY + 13));
                        }
                    }
                    // Rule separating the shop header from the bill details, at whichever
                    // headerSeparatorY the branches above produced.
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, headerSeparatorY));

                    // Customer lines print only when ShowCustDtls is "True" and a name was
                    // entered. In that case the table, date, column and item rows move down to
                    // make room for them.
                    if (ShowCustDtls == "True")
                    {
                        if (txtCustomerName.Text != string.Empty)
                        {
                            // Here BillHeader is non-empty whenever a configured header was drawn,
                            // so the rows are placed from billHeaderY: name 10 below it, mobile
                            // 25, items 82.
                            if (BillHeader != string.Empty)
                            {
                                customerNameY = 10 + billHeaderY;
                                customerPhoneY = 25 + billHeaderY;
                                tableRowY = 38 + billHeaderY;
                                dateRowY = 52 + billHeaderY;
                                headerLineY = 60 + billHeaderY;
                                columnHeaderY = 70 + billHeaderY;
                                columnLineY = 80 + billHeaderY;
                                itemStartY = 82 + billHeaderY;
                            }
                            else
                            {
                                if (photo_aray != null && photo_aray.Length > 4)
                                {
                                    tableRowY = 138;
                                    dateRowY = 152;
                                    headerLineY = 160;
                                    columnHeaderY = 170;
                                    columnLineY = 180;
                                    itemStartY = 183;

                                }
                                else
                                {
                                    tableRowY = 108;
                                    dateRowY = 122;
                                    headerLineY = 130;
                                    columnHeaderY = 140;
                                    columnLineY = 150;
                                    itemStartY = 153;
                                }
                            }


                            // "Mob" and "Address" share customerPhoneY and differ only in X
                            // (rightInfoX and customerAddressX).
                            e.Graphics.DrawString("Name :" + txtCustomerName.Text, font10R, Brushes.Black, new Point(leftInfoX, customerNameY));
                            e.Graphics.DrawString("Mob : " + txtCustomerPhone.Text, font10R, Brushes.Black, new Point(rightInfoX, customerPhoneY));
                            e.Graphics.DrawString("Address : " + txtaddress.Text, font10R, Brushes.Black, new Point(customerAddressX, customerPhoneY));
                        }
                    }
                    // A table entry starting with "P" (after trimming, and only when the text is
                    // longer than one character) prints as a parcel. Any other entry uses the
                    // configured lableTableNo caption.
                    if (txtTableNo.Text.Length > 1)
                    {
                        string tablePrefix;
                        tablePrefix = txtTableNo.Text.Trim().Substring(0, 1);
                        if (tablePrefix == "P")
                        {
                            e.Graphics.DrawString("PARCEL :" + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(parcelX, tableRowY));
                        }
                        else
                        {
                            e.Graphics.DrawString(lableTableNo + ":" + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(tableNoX, tableRowY));
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(lableTableNo + ":" + txtTableNo.Text.Trim(), font10R, Brushes.Black, new Point(tableNoX, tableRowY));
                    }
                    // BillNo prints as the bill ID on the table row. The running bill number
                    // maxBillNo is left off for F9Pressed bills.
                    e.Graphics.DrawString("ID : " + BillNo.ToString(), font10R, Brushes.Black, new Point(billIdX + 5, tableRowY));
                    if (F9Pressed != "Yes") { e.Graphics.DrawString("Bill No : " + maxBillNo, font10R, Brushes.Black, new Point(billNoX, tableRowY)); }
                    // The date comes from BillTimeDate, but the time is the clock at the moment of
                    // printing.
                    e.Graphics.DrawString("Date : " + BillTimeDate.ToString("dd/MM/yyyy"), font10R, Brushes.Black, new Point(dateX, dateRowY));
                    e.Graphics.DrawString(System.DateTime.Now.ToString("hh:mm tt"), font10R, Brushes.Black, new Point(timeX + 10, dateRowY));
                    int billTypeY;
                    billTypeY = dateRowY + 15;

                    // F9Pressed "Yes" or printprv true prints "NOT PAID" in bold. Otherwise the
                    // BillType text prints, at the same x 80, one 15-unit step below the date row.
                    if (F9Pressed == "Yes" || printprv == true)
                    {
                        e.Graphics.DrawString("NOT PAID", font10B, Brushes.Black, new Point(80, billTypeY));
                    }
                    else
                    {
                        e.Graphics.DrawString(BillType, font10R, Brushes.Black, new Point(80, billTypeY));
                    }

                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, headerLineY + 15));
                    // headerOffset pushes the column titles, their underline and the first item
                    // row 15 units down, under the rule drawn just above.
                    int headerOffset;
                    headerOffset = 15;
                    // Hiding the serial column shifts the item name 5 units left here and 4 more
                    // before the rows are drawn, 9 in all.
                    if (HideSrNo != "True")
                    {
                        e.Graphics.DrawString("Sr ", font10B, Brushes.Black, new Point(2, columnHeaderY + headerOffset));
                    }
                    else
                    {
                        itemNameX = itemNameX - 5;
                    }

                    e.Graphics.DrawString("Item Name    ", font10B, Brushes.Black, new Point(itemNameX, columnHeaderY + headerOffset));
                    string newQtyWrite = "";
                    string newRateWrite = "";
                    // ExchangeColumnOnPrint "Qty" swaps the rate and quantity titles. The row loop
                    // swaps the cell values to match.
                    if (ExchangeColumnOnPrint == "Qty")
                    {
                        newQtyWrite = "Rate";
                        newRateWrite = "Qty";
                    }
                    else
                    {
                        newQtyWrite = "Qty";
                        newRateWrite = "Rate";
                    }
                    e.Graphics.DrawString(newRateWrite, font10B, Brushes.Black, new Point((rateColumnX - 5), columnHeaderY + headerOffset));
                    // The narrow layout has no separate amount column: one "Amt/Qty" (or
                    // "Amt/Rate" when swapped) title covers the "total/qty" text each row prints.
                    if (PrinterForBill == "POS 58")
                    {
                        e.Graphics.DrawString("Amt/" + newQtyWrite, font10B, Brushes.Black, new Point((qtyColumnX - 3), columnHeaderY + headerOffset));
                    }
                    else
                    {
                        // With UOMWithQty "True" a Unit column appears, the quantity title moves
                        // left to make room, and amountColumnX moves 5 right. That shift applies
                        // to the rows too, which add another 5 for the same setting.
                        if (UOMWithQty == "True")
                        {
                            if (ExchangeColumnOnPrint == "Qty")
                            {
                                e.Graphics.DrawString(newQtyWrite, font10B, Brushes.Black, new Point((qtyColumnX - 32), columnHeaderY + headerOffset));
                            }
                            else
                            {
                                e.Graphics.DrawString(newQtyWrite, font10B, Brushes.Black, new Point((qtyColumnX - 27), columnHeaderY + headerOffset));
                            }
                            e.Graphics.DrawString("Unit      ", font10B, Brushes.Black, new Point((qtyColumnX), columnHeaderY + headerOffset));
                            amountColumnX = amountColumnX + 5;
                        }
                        else
                        {
                            e.Graphics.DrawString(newQtyWrite, font10B, Brushes.Black, new Point((qtyColumnX - 3), columnHeaderY + headerOffset));
                        }
                        e.Graphics.DrawString("Amt     ", font10B, Brushes.Black, new Point(amountColumnX, columnHeaderY + headerOffset));
                    }
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, columnLineY + headerOffset));
                    itemStartY = itemStartY + headerOffset;
                }

                string catname = "";
                itemRowCount = 0;
                // Builds the SQL IN list of item codes. Example with codes A1 and B2: "'0" becomes
                // "'0,A1,B2", then "'0,A1,B2'", and replacing each comma gives "'0','A1','B2'".
                // The leading 0 keeps the list non-empty when no row qualifies.
                string ItemcodesStr = "'0";

                foreach (DataGridViewRow dgr in dgvbilldtls.Rows)
                {
                    // Only rows with name, unit, unit description, rate and quantity all set are
                    // counted. The index loops below read grid rows 0 to itemRowCount-1.
                    if (dgr.Cells["dgvbilldtlsItemName"].Value != null && dgr.Cells["dgvbilldtlsUom"].Value != null && dgr.Cells["uomDescBill"].Value != null && dgr.Cells["dgvbilldtlsRate"].Value != null && dgr.Cells["dgvbilldtlsQty"].Value != null)
                    {
                        itemRowCount++;
                        ItemcodesStr = ItemcodesStr + "," + dgr.Cells["dgvbilldtlsItemCode"].Value.ToString().Replace("'", "''");

                    }
                }
                ItemcodesStr = ItemcodesStr + "'";
                ItemcodesStr = ItemcodesStr.Replace(",", "','");
                // One row per distinct category of the listed items, in name order, each with an
                // ItemCount starting at 0. The inner join means a product counts only if its
                // UnitCode exists in UnitMaster.
                string categoryQuery = "SELECT DISTINCT  PD.CatagoryName, 0 AS ItemCount FROM ProductDtls PD INNER JOIN UnitMaster um ON pd.UnitCode=um.UnitCode where itemcode in (" + ItemcodesStr + ") GROUP BY CatagoryName ORDER  BY CatagoryName";
                dt = objdal.GetDataTable(categoryQuery);
                // The computed ItemCount column is made writable so the counting below can store
                // into it with SetField.
                dt.Columns["ItemCount"].ReadOnly = false;

                // Every grid row still to print (from _Line on; the count is rebuilt on each page)
                // adds to its category's count, including rows skipped by the completeness check
                // above. Rows whose CatName matches no listed category add nothing.
                foreach (DataGridViewRow dgr in dgvbilldtls.Rows)
                {
                    for (int catIndex = 0; catIndex < dt.Rows.Count; catIndex++)
                    {
                        if (dgr.Index >= _Line && Convert.ToString(dt.Rows[catIndex]["CatagoryName"]) == Convert.ToString(dgr.Cells["CatName"].Value))
                        {
                            int ItemValue = Convert.ToInt32(dt.Rows[catIndex]["ItemCount"]) + 1;
                            dt.Rows[catIndex].SetField<int>("ItemCount", ItemValue);
                        }
                    }
                }

                // lineOffset is the Y distance of the next row from itemStartY on this page, so
                // each page starts it at 0.
                int lineOffset = 0;
                double maxSubTotal = 0;
                double maxRate = 0;
                double maxQty = 0;
                int rateWidth = 0;
                int qtyWidth = 0;
                int totalWidth = 0;

                // The widest rate, quantity and amount are found over all counted rows, not just
                // this page, so every page aligns to the same widths. Rate and amount widths come
                // from the "{0:N}" formatted maximum, and quantity width from its plain ToString.
                for (int rowIndex = 0; rowIndex < itemRowCount; rowIndex++)
                {
                    if (maxRate < double.Parse(dgvbilldtls.Rows[rowIndex].Cells["dgvbilldtlsRate"].Value.ToString()))
                    {
                        maxRate = double.Parse(dgvbilldtls.Rows[rowIndex].Cells["dgvbilldtlsRate"].Value.ToString());
                    }
                    string maxRateText = string.Format("{0:N}", maxRate);
                    rateWidth = maxRateText.ToString().Length;

                    if (maxQty < double.Parse(dgvbilldtls.Rows[rowIndex].Cells["dgvbilldtlsQty"].Value.ToString()))
                    {
                        maxQty = double.Parse(dgvbilldtls.Rows[rowIndex].Cells["dgvbilldtlsQty"].Value.ToString());
                    }
                    qtyWidth = maxQty.ToString().Length;

                    if (maxSubTotal < double.Parse(dgvbilldtls.Rows[rowIndex].Cells["dgvbilldtlsSubTotal"].Value.ToString()))
                    {
                        maxSubTotal = double.Parse(dgvbilldtls.Rows[rowIndex].Cells["dgvbilldtlsSubTotal"].Value.ToString());
                    }
                    string maxTotalText = string.Format("{0:N}", maxSubTotal);
                    totalWidth = maxTotalText.ToString().Length;
                }
                int srNo = 1;
                if (HideSrNo == "True")
                {
                    itemNameX = itemNameX - 4;
                }
                // The loop resumes at _Line and advances it only after a row is fully drawn. A row
                // cut off by the page break is therefore drawn first on the next page.
                for (; _Line < itemRowCount; _Line = _Line + 1)
                {
                    srNo = _Line + 1;
                    // pageY is where the next row is drawn: after each row it follows the real
                    // height the row took (a wrapped name or a bar item with a unit line takes
                    // more), so the page breaks once rows reach the bottom margin.
                    if (pageY > e.MarginBounds.Bottom)
                    {
                        // With flagPrint "false", the next call skips the header and starts rows
                        // at Y 0. The totals section is not reached on this page.
                        flagPrint = "false";
                        e.HasMorePages = true;
                        return;
                    }
                    flagPrint = "true";
                    int rateDiff; int qtyDiff; int totalDiff;
                    int rateX = rateColumnX;
                    int qtyX = qtyColumnX;
                    int totalX = amountColumnX;
                    int extraLineHeight = 0;
                    string strrate = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsRate"].Value);
                    // A value narrower than the widest is shifted right to right-align it. A
                    // difference of 1 to 5 moves it 5, 10, 15, 19 or 23 units, and any other
                    // difference leaves the column X. Example: widest quantity 12 (2 characters)
                    // and a row quantity 3 give a difference of 1, so qtyX = qtyColumnX + 5.
                    rateDiff = rateWidth - strrate.ToString().Length;
                    if (rateDiff == 1) { rateX = rateColumnX + 5; }
                    else if (rateDiff == 2) { rateX = rateColumnX + 10; }
                    else if (rateDiff == 3) { rateX = rateColumnX + 15; }
                    else if (rateDiff == 4) { rateX = rateColumnX + 19; }
                    else if (rateDiff == 5) { rateX = rateColumnX + 23; }
                    else if (rateDiff == 0) { rateX = rateColumnX; }
                    string strqty = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsQty"].Value);
                    qtyDiff = qtyWidth - strqty.ToString().Length;
                    if (qtyDiff == 1) { qtyX = qtyColumnX + 5; }
                    else if (qtyDiff == 2) { qtyX = qtyColumnX + 10; }
                    else if (qtyDiff == 3) { qtyX = qtyColumnX + 15; }
                    else if (qtyDiff == 0) { qtyX = qtyColumnX; }
                    string strtotal = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsSubTotal"].Value);
                    totalDiff = totalWidth - strtotal.ToString().Length;
                    if (totalDiff == 1) { totalX = amountColumnX + 5; }
                    else if (totalDiff == 2) { totalX = amountColumnX + 10; }
                    else if (totalDiff == 3) { totalX = amountColumnX + 15; }
                    else if (totalDiff == 4) { totalX = amountColumnX + 19; }
                    else if (totalDiff == 5) { totalX = amountColumnX + 23; }
                    else if (totalDiff == 0) { totalX = amountColumnX; }
                    // This extra 5 on top of the header's amountColumnX shift keeps the amounts
                    // clear of the Unit column.
                    if (UOMWithQty == "True")
                    {
                        totalX = totalX + 5;
                    }
                    // With the swap on, the rate value prints in the quantity position and the
                    // quantity in the rate position. strqty and strtotal keep the raw Qty and
                    // SubTotal cells for the category sums.
                    string newQty = "";
                    string newRate = "";
                    if (ExchangeColumnOnPrint == "Qty")
                    {
                        newQty = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsRate"].Value);
                        newRate = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsQty"].Value);
                    }
                    else
                    {
                        newQty = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsQty"].Value);
                        newRate = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsRate"].Value);
                    }
                    catname = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["CatName"].Value).ToString();
                    // One lookup per printed row tells whether the row's category acts as a bar
                    // category. A "True" value makes the row print its unit text under the
                    // quantity.
                    str = "Select ActAsBar from CategoryMaster where Catname=N'" + catname.Replace("'", "''") + "'";
                    string ActAsBarVal = clsUti.getvalue(str);
                    // The unit text is the Uom cell followed directly by the UomDescBill cell,
                    // with no separator.
                    string uomText = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsUom"].Value).ToString() + System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["UomDescBill"].Value).ToString();
                    string itemName = System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsItemName"].Value).ToString();
                    // Every row string starts with "\n", so text lands one font line below
                    // itemStartY + lineOffset. All columns use the same prefix, so they stay
                    // level.
                    if (HideSrNo != "True") { e.Graphics.DrawString("\n" + srNo.ToString() + ".", font, brushBlack, srNoX, itemStartY + lineOffset); }
                    // Names longer than maxItemNameLength are cut into two lines:
                    // maxItemNameLength-1 characters plus a hyphen, then the rest uncut. Example
                    // at size 8 on "POS 58" (10): "Paneer Tikka Masala" prints "Paneer Ti-" over
                    // "kka Masala". The row then takes wrappedItemHeight.
                    if (itemName.Length > maxItemNameLength)
                    {
                        string namePart1 = itemName.Substring(0, maxItemNameLength - 1).ToString() + "-";
                        string namePart2 = itemName.Substring((maxItemNameLength - 1)).ToString();
                        e.Graphics.DrawString("\n" + namePart1 + "\n" + namePart2, font, brushBlack, itemNameX, itemStartY + lineOffset);
                        // The narrow layout prints the rate, then "total/qty" in one column. Bar
                        // categories add the unit text: on the same line beside it when UOMWithQty
                        // is "True", and on the line below otherwise.
                        if (PrinterForBill == "POS 58")
                        {
                            e.Graphics.DrawString("\n" + newRate + "\n", font, brushBlack, rateX - 5, itemStartY + lineOffset);
                            if (ActAsBarVal == "True")
                            {
                                if (UOMWithQty == "True")
                                {
                                    e.Graphics.DrawString("\n" + strtotal + "/" + newQty, font, brushBlack, qtyX - 13, itemStartY + lineOffset);
                                    e.Graphics.DrawString("\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + strtotal + "/" + newQty + "\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + strtotal + "/" + newQty + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                            }
                        }
                        else
                        {
                            // The small negative X nudges (-10, -13, -30, -35) differ with the
                            // swap and unit settings so the shorter or longer swapped values sit
                            // under their titles.
                            if (ExchangeColumnOnPrint == "Qty")
                            { e.Graphics.DrawString("\n" + newRate, font, brushBlack, rateX - 13, itemStartY + lineOffset); }
                            else
                            { e.Graphics.DrawString("\n" + newRate + "\n", font, brushBlack, rateX - 10, itemStartY + lineOffset); }
                            if (ActAsBarVal == "True")
                            {
                                if (UOMWithQty == "True")
                                {
                                    if (ExchangeColumnOnPrint == "Qty")
                                    { e.Graphics.DrawString("\n" + newQty, font, brushBlack, qtyX - 35, itemStartY + lineOffset); }
                                    else
                                    { e.Graphics.DrawString("\n" + newQty, font, brushBlack, qtyX - 13, itemStartY + lineOffset); }

                                    e.Graphics.DrawString("\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);

                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + newQty + "\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                            }
                            else
                            {
                                if (UOMWithQty == "True")
                                {
                                    if (ExchangeColumnOnPrint == "Qty")
                                    { e.Graphics.DrawString("" + newQty, font, brushBlack, qtyX - 30, itemStartY + lineOffset); }
                                    else
                                    { e.Graphics.DrawString("\n" + newQty, font, brushBlack, qtyX - 13, itemStartY + lineOffset); }

                                    e.Graphics.DrawString("\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);

                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + newQty + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                            }
                            e.Graphics.DrawString("\n" + strtotal + "\n", font, brushBlack, totalX, itemStartY + lineOffset);
                        }
                        lineOffset = lineOffset + wrappedItemHeight;
                    }
                    else
                    {
                        // A name that fits prints on one line. The row height is itemLineHeight
                        // unless extraLineHeight is set below.
                        e.Graphics.DrawString("\n" + System.Convert.ToString(dgvbilldtls.Rows[_Line].Cells["dgvbilldtlsItemName"].Value), font, brushBlack, itemNameX, itemStartY + lineOffset);
                        if (UOMWithQty == "True")
                        {
                            if (ExchangeColumnOnPrint == "Qty")
                            { e.Graphics.DrawString("\n" + newRate, font, brushBlack, rateX - 13, itemStartY + lineOffset); }
                            else
                            { e.Graphics.DrawString("\n" + newRate + "\n", font, brushBlack, rateX - 10, itemStartY + lineOffset); }
                        }
                        else
                        {
                            e.Graphics.DrawString("\n" + newRate + "\n", font, brushBlack, rateX - 5, itemStartY + lineOffset);
                        }
                        if (PrinterForBill == "POS 58")
                        {
                            if (ActAsBarVal == "True")
                            {
                                if (UOMWithQty == "True")
                                {
                                    e.Graphics.DrawString("\n" + strtotal + "/" + newQty, font, brushBlack, qtyX - 25, itemStartY + lineOffset);
                                    e.Graphics.DrawString(uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + strtotal + "/" + newQty + "\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                    // A bar item whose unit text sits under the quantity needs a
                                    // taller row: itemLineHeight + 8, for example 15 + 8 = 23 at
                                    // size 8.
                                    extraLineHeight = itemLineHeight + 8;
                                }
                            }
                            else
                            {
                                if (UOMWithQty == "True")
                                {
                                    e.Graphics.DrawString("\n" + strtotal + "/" + newQty, font, brushBlack, qtyX - 25, itemStartY + lineOffset);
                                    e.Graphics.DrawString(uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + strtotal + "/" + newQty + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                            }
                        }
                        else
                        {
                            if (ActAsBarVal == "True")
                            {
                                if (UOMWithQty == "True")
                                {
                                    if (ExchangeColumnOnPrint == "Qty")
                                    { e.Graphics.DrawString("\n" + newQty, font, brushBlack, qtyX - 35, itemStartY + lineOffset); }
                                    else
                                    { e.Graphics.DrawString("\n" + newQty, font, brushBlack, qtyX - 13, itemStartY + lineOffset); }

                                    // Here the unit text is drawn 13 units lower without a leading
                                    // newline, instead of being stacked in one string.
                                    e.Graphics.DrawString(uomText, font, brushBlack, qtyX, itemStartY + lineOffset + 13);
                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + newQty + "\n" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                    extraLineHeight = itemLineHeight + 8;
                                }
                            }
                            else
                            {
                                if (UOMWithQty == "True")
                                {
                                    if (ExchangeColumnOnPrint == "Qty")
                                    { e.Graphics.DrawString("" + newQty, font, brushBlack, qtyX - 30, itemStartY + lineOffset); }
                                    else
                                    { e.Graphics.DrawString("\n" + newQty, font, brushBlack, qtyX - 13, itemStartY + lineOffset); }

                                    e.Graphics.DrawString("" + uomText + "\n", font, brushBlack, qtyX, itemStartY + lineOffset + 13);
                                }
                                else
                                {
                                    e.Graphics.DrawString("\n" + newQty + "\n", font, brushBlack, qtyX, itemStartY + lineOffset);
                                }
                            }
                            e.Graphics.DrawString("\n" + strtotal + "\n", font, brushBlack, totalX, itemStartY + lineOffset);

                        }
                        // Only the stacked bar-item case sets extraLineHeight. Every other
                        // single-line row advances by itemLineHeight.
                        if (extraLineHeight > 0)
                        {
                            lineOffset = lineOffset + extraLineHeight;
                        }
                        else
                        {
                            lineOffset = lineOffset + itemLineHeight;
                        }

                    }
                    // In "CATEGORY WISE" format each printed row takes one from its category's
                    // remaining count and adds its quantity and amount to the running qty and
                    // subTot fields. Rows with an empty category name take no part.
                    if (BillPrintFormat == "CATEGORY WISE")
                    {
                        for (int catIndex = 0; catIndex < dt.Rows.Count; catIndex++)
                        {
                            if (catname != string.Empty)
                            {
                                if (dt.Rows[catIndex]["CatagoryName"].ToString() == catname)
                                {
                                    int ItemValue = Convert.ToInt32(dt.Rows[catIndex]["ItemCount"]) - 1;
                                    dt.Rows[catIndex].SetField<int>("ItemCount", ItemValue);
                                    qty = qty + Convert.ToDouble(strqty);
                                    subTot = subTot + Convert.ToDouble(strtotal);

                                }

                                // A category's subtotal prints only after all of its rows have
                                // printed. Its rows therefore need to sit next to each other in
                                // the grid for the block to follow them. qty and subTot are fields,
                                // so on a multi-page bill they carry the rows of earlier pages.
                                if (dt.Rows[catIndex]["ItemCount"].ToString() == "0" && dt.Rows[catIndex]["CatagoryName"].ToString() == catname)
                                {
                                    // Subtotal block: a rule 9 units below the row, then name,
                                    // quantity and total 20 units below it. The block takes 30
                                    // units, and a closing rule is drawn at its end. The totals
                                    // are then zeroed for the next category.
                                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, lineOffset + itemStartY + 9));
                                    e.Graphics.DrawString(catname, font10B, Brushes.Black, new Point((categoryNameX), lineOffset + itemStartY + 20));
                                    e.Graphics.DrawString("Qty : " + qty.ToString(), font10B, Brushes.Black, new Point(qtyX - 125, lineOffset + itemStartY + 20));
                                    e.Graphics.DrawString("    Total : " + subTot.ToString(), font10B, Brushes.Black, new Point((categoryTotalX), lineOffset + itemStartY + 20));
                                    lineOffset = lineOffset + 30;
                                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, lineOffset + itemStartY));
                                    qty = 0;
                                    subTot = 0;
                                }
                            }
                        }
                    }

                    // The page-break position follows the drawing position, lineOffset.
                    pageY = itemStartY + lineOffset;
                }
                // All rows are drawn, so this is the bill's last page and the totals section below
                // is drawn only here.
                e.HasMorePages = false;
                // lineOffset becomes an absolute Y, so every totals line below is placed as
                // lineOffset plus a fixed offset.
                lineOffset = lineOffset + itemStartY;

                string StrFinalTotalVal = "";
                string StrSubTotalVal = "";
                string StrRoundOffVal = "";
                string StrBalanceVal = "";
                string StrSavedVal = "";
                string StrCashDisVal = "";
                string StrDispVal = "";
                StrSubTotalVal = string.Format("{0:C}", (Convert.ToDouble(lblSubTotalBill.Text)));
                StrFinalTotalVal = string.Format("{0:C}", (Convert.ToDouble(lblFinalamt.Text)));
                StrRoundOffVal = string.Format("{0:C}", (Convert.ToDouble(lblRoundOffValue.Text)));
                StrBalanceVal = string.Format("{0:C}", (Convert.ToDouble(lblChangeValue.Text)));
                StrSavedVal = string.Format("{0:C}", (Convert.ToDouble(lblSavedValue.Text)));
                StrCashDisVal = string.Format("{0:C}", (Convert.ToDouble(txtcashdiscount.Text)));
                StrDispVal = txtDisPercent.Text;

                // Only the "DEFAULT" format draws a rule under the rows. The category format
                // already ends each block with one.
                if (BillPrintFormat == "DEFAULT")
                {
                    e.Graphics.DrawString(Hline, font10R, Brushes.Black, new Point(0, lineOffset + 5));
                }

                // When the total quantity line is hidden, everything below moves up 5 units.
                if (ShowQtyOnBill == "True")
                {
                    e.Graphics.DrawString("Total Qty: " + lblQty.Text, font10R, Brushes.Black, new Point(dateX, lineOffset + 15));
                }
                else { lineOffset = lineOffset - 5; }
                // An F9 bill shows only the boxed net total, drawn 35 units higher than in the
                // paid layout. F9Pressed is cleared, and the bill row matching this date, ID and
                // table is marked WaitForPayment = 1.
                if (F9Pressed == "Yes")
                {
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(topRuleX, lineOffset + topRuleY - 35));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(leftBarX, lineOffset + leftBarY - 35));
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(bottomRuleX, lineOffset + bottomRuleY - 35));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(rightBarX, lineOffset + rightBarY - 35));
                    e.Graphics.DrawString("Net Bill Total: " + StrFinalTotalVal, font13B, Brushes.Black, new Point(netTotalX, lineOffset + 30));
                    F9Pressed = "";
                    str = "UPDATE BILL SET WaitForPayment=1 " + DataAccessLayer.DataAccessClass.UpdateUserIdDtTime + " WHERE billdate=CONVERT(DATETIME,'" + BillTimeDate.ToString() + "',103) AND billid='" + BillNo.ToString() + "' AND TableNo=N'" + txtTableNo.Text.Trim().Replace("'", "''") + "'";
                    objdal.InsertUpdateDeleteData(str);
                    // str is a shared field, so it is emptied after the update has run.
                    str = "";
                }
                else
                {
                    // Offsets from lineOffset for the paid-bill footer. Defaults: discount 45, net
                    // total 60, counter and cashier 80, footer text 100. The discount and GST
                    // branches raise them.
                    int discountY, netTotalY, footerY, counterY, gstHeaderY, gstValueY;
                    discountY = 45; netTotalY = 60; footerY = 100; counterY = 80; gstHeaderY = 45; gstValueY = 60;
                    if (ShowRoundoff == "True")
                    {
                        // The round-off value shares the 15-unit line with "Total Qty", at
                        // roundOffX.
                        e.Graphics.DrawString(lblRoundOff.Text + StrRoundOffVal, font10R, Brushes.Black, new Point(roundOffX, lineOffset + 15));
                    }
                    if (ShowSubTotal == "True")
                    {
                        e.Graphics.DrawString("Sub Total Amt:" + StrSubTotalVal, font10R, Brushes.Black, new Point(subTotalX, lineOffset + 30));
                    }
                    else
                    {
                        // With the sub-total line hidden, the rest of the footer moves up 20
                        // units.
                        lineOffset = lineOffset - 20;
                    }

                    // The discount line prints when ShowDiscount is "True" or any cash discount
                    // was given. It moves the box and net total down 15 and the counter and footer
                    // down 25. Without it everything moves up 10.
                    if (ShowDiscount == "True" || Convert.ToDouble(txtcashdiscount.Text) > 0)
                    {
                        discountY = 50;
                        leftBarY = 69; rightBarY = 69; topRuleY = 49; bottomRuleY = 68;
                        netTotalY = 75;
                        counterY = counterY + 25;
                        footerY = footerY + 25;
                        e.Graphics.DrawString("Dis % : " + StrDispVal, font10R, Brushes.Black, new Point(leftInfoX, lineOffset + discountY));
                        e.Graphics.DrawString("Dis Amt : " + StrCashDisVal, font10R, Brushes.Black, new Point(rightInfoX, lineOffset + discountY));
                    }
                    else
                        lineOffset = lineOffset - 10;

                    // The GST block prints only for a positive GST amount. Example with discount
                    // shown: titles at 70, values at 85, net total at 105, counter at 80 + 25 + 30
                    // = 135, footer at 100 + 25 + 30 = 155.
                    if (Convert.ToDouble(lblGstAmt.Text) > 0)
                    {
                        if (ShowDiscount == "True" || Convert.ToDouble(txtcashdiscount.Text) > 0)
                        {
                            gstHeaderY = 70;
                            gstValueY = 85;
                            leftBarY = 99; rightBarY = 99; topRuleY = 79; bottomRuleY = 98;
                            netTotalY = 105;
                            counterY = counterY + 30;
                            footerY = footerY + 30;
                        }
                        else
                        {
                            gstHeaderY = 55;
                            gstValueY = 70;
                            leftBarY = 81; rightBarY = 81; topRuleY = 61; bottomRuleY = 80;
                            netTotalY = 87;
                            counterY = counterY + 27;
                            footerY = footerY + 27;
                        }
                        // When the discount, sub-total and quantity lines are all hidden, the GST
                        // rows return to 55 and 70 while the box keeps its positions.
                        if (ShowDiscount == "False" && ShowSubTotal == "False" && ShowQtyOnBill == "False")
                        {
                            gstHeaderY = 55;
                            gstValueY = 70;
                        }

                        // The GST% column appears only for table-wise GST, showing the slab picked
                        // in cbGstSlab. The CGST, SGST and total GST amounts always print.
                        if (GstTableOrProductWise == "TableWise")
                        {
                            e.Graphics.DrawString("GST% ", font8, Brushes.Black, new Point(gstPercentX, lineOffset + gstHeaderY));
                        }
                        e.Graphics.DrawString("CGST Amt ", font8, Brushes.Black, new Point(cgstX, lineOffset + gstHeaderY));
                        e.Graphics.DrawString("SGST Amt ", font8, Brushes.Black, new Point(sgstX, lineOffset + gstHeaderY));
                        e.Graphics.DrawString("GST Amt ", font8, Brushes.Black, new Point(gstAmtX, lineOffset + gstHeaderY));
                        string StroverallGSTPer = string.Format("{0:N}", (Convert.ToDouble(cbGstSlab.Text)));
                        string StrCgstAmtVal = string.Format("{0:N}", (cgstAmt));
                        string StrSgstAmtVal = string.Format("{0:N}", (sgstAmt));
                        string StrGstAmtVal = string.Format("{0:N}", (Convert.ToDouble(lblGstAmt.Text)));
                        if (GstTableOrProductWise == "TableWise")
                        {
                            e.Graphics.DrawString(StroverallGSTPer, font8B, Brushes.Black, new Point(gstPercentX, lineOffset + gstValueY));
                        }
                        e.Graphics.DrawString(StrCgstAmtVal, font8B, Brushes.Black, new Point(cgstX, lineOffset + gstValueY));
                        e.Graphics.DrawString(StrSgstAmtVal, font8B, Brushes.Black, new Point(sgstX, lineOffset + gstValueY));
                        e.Graphics.DrawString(StrGstAmtVal, font8B, Brushes.Black, new Point(gstAmtX, lineOffset + gstValueY));
                    }


                    // The box is drawn from two bold underscore rules and two bar glyphs at the
                    // offsets chosen above, with the net total in 13-point bold inside it.
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(topRuleX, lineOffset + topRuleY));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(leftBarX, lineOffset + leftBarY));
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(bottomRuleX, lineOffset + bottomRuleY));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(rightBarX, lineOffset + rightBarY));
                    e.Graphics.DrawString("Net Bill Total: " + StrFinalTotalVal, font13B, Brushes.Black, new Point(netTotalX, lineOffset + netTotalY));

                    // Counter number and cashier share counterY, one on the left and one on the
                    // right. With both hidden, the footer moves up 15 units.
                    if (ShowCounterNo == "True")
                    {

                        e.Graphics.DrawString("Counter No. : " + counterno, font10R, Brushes.Black, new Point(counterNoX, lineOffset + counterY));
                    }
                    if (ShowUserName == "True")
                    {
                        e.Graphics.DrawString("Cashier : " + UserName, font10R, Brushes.Black, new Point(cashierX, lineOffset + counterY));
                    }
                    if (ShowCounterNo != "True" && ShowUserName != "True")
                    {
                        footerY = footerY - 15;
                    }

                    // The footer is read again from BillConfig for FYearId and printed line by
                    // line, flush left at x 0. It goes through the same split-count and ReadLine
                    // loop as the header.
                    BillFooter = clsUti.getvalue("Select BillFooter From BillConfig where Fyearid=" + FYearId + "");
                    if (BillFooter != string.Empty)
                    {
                        int footerLineCount = 0;
                        string[] footerSplit = BillFooter.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        footerLineCount = footerSplit.Length;
                        string[] footerRows = new string[footerLineCount];
                        StringReader footerReader = new StringReader(BillFooter);
                        int footerX = 0;
                        for (int footerIndex = 0; footerIndex < footerLineCount; footerIndex++)
                        {
                            footerRows[footerIndex] = footerReader.ReadLine();
                            if (footerRows[footerIndex] == null) { break; }
                            BillFooter = footerRows[footerIndex];
                            // Lines longer than the wrap length are cut at wrapLength-1. Example:
                            // wrap 40 and a 50-character line give 39 characters, then 11 on the
                            // next line. A longer rest is cut again, 39 characters a line.
                            if (BillFooter.Length > footerWrapLength)
                            {
                                int remaining = BillFooter.Length;
                                while (remaining > footerWrapLength)
                                {
                                    string footerPart1 = BillFooter.Substring(0, footerWrapLength - 1).ToString();
                                    string footerPart2 = BillFooter.Substring((footerWrapLength - 1)).ToString();
                                    e.Graphics.DrawString(footerPart1, font10R, Brushes.Black, new Point(footerX, lineOffset + footerY));
                                    // A rest still too long is split again on the next pass.
                                    if (footerPart2.Length <= footerWrapLength) { e.Graphics.DrawString(footerPart2, font10R, Brushes.Black, new Point(footerX, lineOffset + footerY + 15)); }
                                    BillFooter = footerPart2;
                                    remaining = BillFooter.Length;
                                    footerY = footerY + 15;
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(BillFooter, font10R, Brushes.Black, new Point(footerX, lineOffset + footerY));
                            }
                            // Each footer line, wrapped or not, moves the footer down one 15-unit
                            // step. The credit line then follows at the final footerY.
                            footerY = footerY + 15;
                        }
                        // With HideSWCompanyName "False", a small credit line in font7 prints
                        // after the configured footer.
                        if (HideSWCompanyName == "False")
                        {
                            e.Graphics.DrawString("      RenroDor Dev.Pvt.Ltd (http://www.renrodor.example)", font7, Brushes.Black, new Point((footerCreditX), lineOffset + footerY));
                        }
                    }
                    else
                    {
                        // With no footer configured, a thank-you line prints, and the optional
                        // credit line goes 20 units below it.
                        e.Graphics.DrawString("      --- Thank You Visit Again ---", font10R, Brushes.Black, new Point((footerCreditX), lineOffset + footerY));
                        if (HideSWCompanyName == "False")
                        {
                            e.Graphics.DrawString("      RenroDor Dev.Pvt.Ltd (http://www.renrodor.example)", font7, Brushes.Black, new Point((footerCreditX), lineOffset + footerY + 20));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged to the database and shown to the user. HasMorePages is
                // set to true only right before a return, so it is false here and printing stops
                // after this page.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
