// Stand-in for the Crystal Reports runtime (a renderer: plain): the CrystalDecisions.Shared enums the program uses.
namespace CrystalDecisions.Shared
{
    public enum ReportObjectKind
    {
        TextObject,
        SubreportObject
    }
}

namespace CrystalDecisions.CrystalReports
{
    // The program names this namespace in a using directive (BillGeneration.7.cs) and nothing in it.
}
