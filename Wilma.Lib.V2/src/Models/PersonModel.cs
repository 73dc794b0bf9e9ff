/*
 * A person with a numeric id and first and last names.
 */
namespace Wilma.Lib.V2.Models;

public class PersonModel
{
    public int Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
}
