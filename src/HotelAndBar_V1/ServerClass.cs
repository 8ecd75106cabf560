/*
 * These are small WinForms helpers. There is a Button subclass that raises double-click events, a
 * P/Invoke declaration for User32 SendMessage, and Control extension methods that walk a control
 * tree recursively. Each walker visits a control's children before it tests the control itself.
 * Each acts only on controls whose runtime type name contains "Button", which includes RadioButton
 * and DoubleClickButton. The colour and font walkers skip a fixed list of button names, and the
 * menu walker appends rows to a static DataTable that every caller shares.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Turning on StandardClick and StandardDoubleClick makes the button raise DoubleClick as well
    /// as Click.
    /// </summary>
    public class DoubleClickButton : System.Windows.Forms.Button
    {
        public DoubleClickButton()
        {
            SetStyle(ControlStyles.StandardDoubleClick | ControlStyles.StandardClick, true);
        }
    }

    internal class NativeMethods2
    {
        /// <summary>
        /// The native call passes wParam and lParam straight through, and SetLastError lets the
        /// caller read the Win32 error code afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32", SetLastError = true, EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);
    }

    public static class Extensions
    {
        public static string StrQryMain = " ";
        /// <summary>
        /// This table is static and is never cleared in these methods, so rows pile up across
        /// repeated EnumerateChildren calls.
        /// </summary>
        public static DataTable dtForMainMenuID = new DataTable();

        public static void EnumerateChildren(this Control root)
        {

            // The single MainMenuID column is added on the first call only, so later calls reuse
            // the same schema.
            if (dtForMainMenuID.Columns.Count == 0)
            {
                dtForMainMenuID.Columns.Add("MainMenuID");
            }

            foreach (var child in root.Controls.OfType<Control>())
            {
                if (child.Controls != null)
                {
                    EnumerateChildren(child);

                    // The test is a substring match on the full type name. For example,
                    // "System.Windows.Forms.Button", "System.Windows.Forms.RadioButton" and
                    // "HotelAndBar_V1.DoubleClickButton" all pass it.
                    if (child.GetType().ToString().Contains("Button"))
                    {
                        // These six names are the same exclusion list that the fore-colour and
                        // font walkers use.
                        if (child.Name == "btnSubmit" || child.Name == "button1" || child.Name == "btnSetBgColor" || child.Name == "btnSetForeColor" || child.Name == "btnFontNameSizeStyle" || child.Name == "btnSaveControlLayout")
                        {

                        }
                        else
                        {
                            // Adds one empty row for each qualifying button found anywhere in the
                            // tree.
                            dtForMainMenuID.Rows.Add();
                            if (child.BackColor.Name == System.Drawing.Color.Green.Name)
                            {
                            }
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Matches buttons whose Text equals TableNo and recolours every match. Unlike the other
        /// walkers, it has no exclusion list.
        /// </summary>
        public static void EnumerateChildrenBackColor(this Control root, System.Drawing.Color BgColorName, string TableNo)
        {

            foreach (var child in root.Controls.OfType<Control>())
            {
                if (child.Controls != null)
                {
                    EnumerateChildrenBackColor(child, BgColorName, TableNo);

                    if (child.GetType().ToString().Contains("Button"))
                    {

                        if (child.Text == TableNo)
                        {
                            child.BackColor = BgColorName;
                        }

                    }


                }

            }
        }

        /// <summary>
        /// Applies the colour to every qualifying button at any depth, except the six excluded
        /// names.
        /// </summary>
        public static void EnumerateChildrenForeColor(this Control root, System.Drawing.Color ForeColorName)
        {

            foreach (var child in root.Controls.OfType<Control>())
            {
                if (child.Controls != null)
                {
                    EnumerateChildrenForeColor(child, ForeColorName);

                    if (child.GetType().ToString().Contains("Button"))
                    {
                        if (child.Name == "btnSubmit" || child.Name == "button1" || child.Name == "btnSetBgColor" || child.Name == "btnSetForeColor" || child.Name == "btnFontNameSizeStyle" || child.Name == "btnSaveControlLayout")
                        {

                        }
                        else
                        {
                            child.ForeColor = ForeColorName;
                        }

                    }


                }

            }
        }

        /// <summary>
        /// Each qualifying button gets its own new Font built from the three font arguments.
        /// </summary>
        public static void EnumerateChildrenFontNameSizeStyle(this Control root, string fontName, float FontSize, FontStyle fontStyle, int width)
        {

            foreach (var child in root.Controls.OfType<Control>())
            {
                if (child.Controls != null)
                {
                    EnumerateChildrenFontNameSizeStyle(child, fontName, FontSize, fontStyle, width);

                    if (child.GetType().ToString().Contains("Button"))
                    {
                        if (child.Name == "btnSubmit" || child.Name == "button1" || child.Name == "btnSetBgColor" || child.Name == "btnSetForeColor" || child.Name == "btnFontNameSizeStyle" || child.Name == "btnSaveControlLayout")
                        {

                        }
                        else
                        {
                            child.Font = new Font(fontName, FontSize, fontStyle);
                        }

                    }


                }

            }
        }

        /// <summary>
        /// The recursive call's return value is not kept, so the result depends only on this
        /// level's local string.
        /// </summary>
        public static string EnumerateChildrenSaveLayout(this Control root)
        {

            string qry = "";
            foreach (var child in root.Controls.OfType<Control>())
            {
                if (child.Controls != null)
                {
                    EnumerateChildrenSaveLayout(child);

                    if (child.GetType().ToString().Contains("Button"))
                    {
                        if (child.Name == "LOGOUT")
                        {
                            // This stops scanning the remaining siblings at the current level.
                            // Because children are walked first, the LOGOUT button's own children
                            // have already been visited by then.
                            break;
                        }
                    }

                }

            }
            return qry;
        }


    }
}
