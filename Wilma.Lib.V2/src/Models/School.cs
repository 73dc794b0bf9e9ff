/*
 * A school with a numeric id, a caption and a list of feature names.
 */
namespace Wilma.Lib.V2.Models;

public class School
{
    public int Id { get; set; }
    public string Caption { get; set; }
    public List<string> Features { get; set; }
}
