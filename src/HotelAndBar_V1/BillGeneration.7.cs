using System.Collections.Concurrent;
using System.Windows.Forms;
using HotelAndBar_V1;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Drawing.Printing;
using System.Diagnostics.Eventing.Reader;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Cryptography;
using Microsoft.SqlServer.Server;

namespace HotelAndBar_V1
{
    public partial class BillGeneration : Form
    {
        /// <summary>
        /// Static, so one value is shared by every BillGeneration form for the life of the process.
        /// </summary>
        public static string FlagCounter = "";
    }
}
