using System.Windows.Forms;

namespace HotelAndBar_V1
{
    /// <summary>
    /// Holds the two first-run scripts that ConnectionstrForSqlServer writes out and runs:
    /// richTextBox1 is ChangePasswordAndCreateDB.sql (server level) and richTextBox2 is the
    /// schema script (tables, SP_SMSConfig and seed rows), run after "USE HotelAndBar_V1".
    /// The form is never shown; only the text of the two boxes is used.
    /// </summary>
    public partial class ScriptForm : Form
    {
        public ScriptForm()
        {
            InitializeComponent();
        }
    }
}
