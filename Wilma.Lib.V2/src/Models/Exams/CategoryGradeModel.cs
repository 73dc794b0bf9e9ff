/*
 * A named category paired with its grade, kept as text.
 */
namespace Wilma.Lib.V2.Models.Exams
{
    public class CategoryGradeModel
    {
        public string Name { get; set; }

        public string Grade { get; set; }
    }
}
