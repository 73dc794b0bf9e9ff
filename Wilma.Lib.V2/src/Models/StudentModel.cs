/*
 * Declares an empty class with no members.
 */
namespace Wilma.Lib.V2.Models;

public class StudentModel
{
}
