/*
 * Pairs an absence reason id with the caption shown for it.
 */
namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class AbsenceTypeModel
    {
        public int Id { get; set; }

        public string Caption { get; set; }
    }
}
