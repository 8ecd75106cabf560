using System.Data;

namespace HotelAndBar_V1.Dataset
{
    /// <summary>
    /// Data of the ledger report (CreditDebitRpt.rpt): table "Deb", one row per sub head with its debit and credit sums.
    /// </summary>
    public class DayBookDataSet : DataSet
    {
        public DayBookDataSet()
        {
            DataSetName = "DayBookDataSet";
            Deb = new DataTable("Deb");
            Deb.Columns.Add("SubHead", typeof(string));
            Deb.Columns.Add("Debit", typeof(decimal));
            Deb.Columns.Add("Credit", typeof(decimal));
            Tables.Add(Deb);
        }

        public DataTable Deb { get; }
    }
}
