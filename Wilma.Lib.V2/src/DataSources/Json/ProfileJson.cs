/*
 * Profile envelopes: one lists schools, each with its classes, and the other lists classes
 * directly. None of the lists has a default, so a list that is absent stays null.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class ProfileListJson : BaseJsonEnvelope
{
    public List<ProfileSchoolJson> Schools { get; set; }
}

public class ProfileSchoolJson
{
    public int Id { get; set; }
    public string Caption { get; set; }
    public List<ClassJson> Classes { get; set; }
}

public class ProfileClassDetailsJson : BaseJsonEnvelope
{
    public List<ClassJson> Classes { get; set; }
}
