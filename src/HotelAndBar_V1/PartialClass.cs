/// <summary>
/// Imported by BillGeneration.2.cs (using static PartialClass); it has no members.
/// </summary>
public static class PartialClass
{
}
