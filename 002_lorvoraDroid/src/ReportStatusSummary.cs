/// <summary>
/// Holds a name and its count, both kept as strings.
/// </summary>
public class ReportStatusSummary
{
    public string name { get; set; }
    public string count { get; set; }
}
