/*
 * Four integer reservation figures named Available, Used, Reserved and Agreement; no unit is
 * given.
 */
namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class ReservationTimesModel
    {
        public int Available { get; set; }

        public int Used { get; set; }

        public int Reserved { get; set; }

        public int Agreement { get; set; }
    }
}
