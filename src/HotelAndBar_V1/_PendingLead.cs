// Temporary placeholders until the real forms land (deleted then).
using System.Windows.Forms;
namespace HotelAndBar_V1
{
    public class Login : Form { public static string counterno = ""; }
    public partial class MainForm : Form { }
}
