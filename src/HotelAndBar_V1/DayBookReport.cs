using CrystalDecisions.CrystalReports.Engine;

namespace HotelAndBar_V1
{
    /// <summary>
    /// The typed report class of Report\CreditDebitRpt.rpt (the ledger report, data DayBookDataSet).
    /// </summary>
    public class DayBookReport : ReportClass
    {
    }
}
