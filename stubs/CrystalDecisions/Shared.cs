// Stand-in for the Crystal Reports runtime (a plain renderer): the CrystalDecisions.Shared enums the program uses.
namespace CrystalDecisions.Shared
{
    public enum ReportObjectKind
    {
        TextObject,
        SubreportObject
    }
}
