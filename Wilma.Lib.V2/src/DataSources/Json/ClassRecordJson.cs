namespace Wilma.Lib.V2.DataSources.Json;

public class ClassRecordJson
{
    /// <summary>
    /// Group id
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Group caption
    /// </summary>
    public string Caption { get; set; }

    /// <summary>
    /// Does this group allow to send message to the whole group
    /// </summary>
    public string AllowClass { get; set; }

    /// <summary>
    /// Group title, i.e. comments
    /// </summary>
    public string ClassTitle { get; set; }

    /// <summary>
    /// Allow class guardian
    /// </summary>
    public string AllowClassGuardian { get; set; }

    /// <summary>
    /// Title of the class guardian, i.e. comments
    /// </summary>
    public string ClassGuardianTitle { get; set; }

    /// <summary>
    /// Allow supervisor
    /// </summary>
    public string AllowSupervisor { get; set; }

    /// <summary>
    /// Supervisor id
    /// </summary>
    public string SupervisorID { get; set; }

    /// <summary>
    /// Supervisor title, i.e. comments.
    /// </summary>
    public string SupervisorTitle { get; set; }

    /// <summary>
    /// Supervisor's SchoolIDs (comma separated)
    /// </summary>
    public string SupervisorSchoolIDs { get; set; }
}
