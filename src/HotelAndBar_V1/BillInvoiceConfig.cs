/*
 * Event handlers for a bill and invoice settings form. The preview handler adds a sample row to an
 * empty bill grid, resets the shared _Line counter and opens the print preview. Other handlers
 * resize the header and footer boxes for the chosen printer format, show or hide panels from
 * checkboxes, hover and clicks, and set the grid font size. A password typed into txtPassword and
 * confirmed with Enter reveals pnlPass. Where handlers catch errors, the preview and printer
 * handlers log them through DataAccessClass.SendExcepToDB and show the message.
 */
using DataAccessLayer;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace HotelAndBar_V1
{
    public partial class BillInvoiceConfig : Form
    {
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows in the bill grid, one sample row is added so the preview has
                // content; that row stays in the grid after the dialog closes.
                if (this.dgvbilldtls.Rows.Count <= 0)
                {
                    this.dgvbilldtls.Rows.Add(1,"ABC",100, "ML", 100, 1, 100);
                }
                this.DVPrintPreviewDialog.Document = this.DVPrintDocument;
                // _Line is set back to zero before each preview, so every preview starts from the
                // same counter value.
                this._Line = 0;
                this.DVPrintPreviewDialog.ShowDialog();
                System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
                p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.DVPrintDocument_PrintPage);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void cbPrinterForBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the exact text "POS 58" gives the narrow 186-pixel boxes; any other text,
                // including empty, gives 241 pixels, and the heights stay 97 and 94 either way.
                if (cbPrinterForBillFormat.Text == "POS 58")
                {
                    rtbBillHeader.Size = new System.Drawing.Size(186, 97);
                    rtbBillFooter.Size = new System.Drawing.Size(186, 94);
                }
                else
                {
                    rtbBillHeader.Size = new System.Drawing.Size(241, 97);
                    rtbBillFooter.Size = new System.Drawing.Size(241, 94);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void chbSetBusinessTime_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSetBusinessTime.Checked)
            {
                pnlBusinessTime.Visible = true;
            }
            else
            {
                pnlBusinessTime.Visible = false;
            }
        }

        private void cbGridViewFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text must parse as a 16-bit integer, and this handler has no try block of
            // its own.
            objdal.SetGridViewFontSize(dgvBillConfig, Convert.ToInt16(cbGridViewFont.Text));
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnHelp_MouseHover(object sender, EventArgs e)
        {
            pnlHelp.Visible = true;
            // Hover and click set the same position and size; the panel is hidden only when the
            // pointer leaves the panel itself.
            pnlHelp.Location = new Point(91, 408);
            pnlHelp.Size = new Size(1147, 147);
        }

        private void btnHelp_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            pnlHelp.Visible = true;
            pnlHelp.Location = new Point(91, 408);
            pnlHelp.Size = new Size(1147, 147);
        }

        private void pnlHelp_MouseLeave(object sender, EventArgs e)
        {
            pnlHelp.Visible = false;
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
         try
            {
                // Only Enter runs the check; a match shows pnlPass and clears the box, while a
                // mismatch leaves the text as typed, and any exception is ignored.
                if (e.KeyCode == Keys.Enter)
                {
                    if (txtPassword.Text == "<ADMIN_PASSWORD>")
                    {
                        pnlPass.Visible = true;
                        txtPassword.Text = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void chbCancelBillWithPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (chbCancelBillWithPwd.Checked)
            {
                txtCancelBillPwd.Visible = true;
            }
            else
            {
                txtCancelBillPwd.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
