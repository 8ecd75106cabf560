// Temporary placeholders until the real forms land (deleted then).
using System.Windows.Forms;
namespace HotelAndBar_V1
{
    public partial class MainForm : Form { }
}
