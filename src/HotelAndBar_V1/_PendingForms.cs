using System.Windows.Forms;

// Temporary placeholders until the real forms land (the lead deletes this file).
namespace HotelAndBar_V1
{
    public class BillGenerationDirect : Form { }
}
