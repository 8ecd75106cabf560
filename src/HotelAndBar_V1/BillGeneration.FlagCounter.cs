/*
 * Gives the billing form one static text field, shared by every instance and starting empty.
 */
using System.Windows.Forms;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        public static string FlagCounter = "";
    }
}
