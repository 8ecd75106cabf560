namespace CrystalDecisions.CrystalReports.Engine { public class ReportDocument { } public class ReportClass : ReportDocument {} public class TextObject {} public class ReportObject{} public class SubreportObject{} }
namespace CrystalDecisions.Shared { public enum ReportObjectKind { TextObject } }
namespace CrystalDecisions.Windows.Forms { public class CrystalReportViewer : System.Windows.Forms.Control {} }
namespace CrystalDecisions.CrystalReports { }
namespace EnCryptDecrypt { public class CryptorEngine { public static string Encrypt(string a, bool b){return a;} public static string Decrypt(string a, bool b){return a;} } }
public static class PartialClass {}
namespace DGVPrinterHelper { public class DGVPrinter { public class ImbeddedImage { public System.Drawing.Image theImage; public System.Drawing.Point upperleft(int w,int h, System.Drawing.Printing.Margins m){return default;} } } public class LogManager { public enum Categories { Info } } }
namespace HotelAndBar_V1.Dataset { public class DayBookDataSet : System.Data.DataSet {} }
