/*
 * Carries values parsed from a push message's data map; it is serialized to JSON into the
 * notification's tap intent.
 */
using Wilma.Lib.V2.Constants;

namespace Wilma.Droid.Services
{
    public class WilmaNotificationData
    {
        public string WilmaUrl { get; set; }
        public string MessageText { get; set; }
        public int UserID { get; set; }
        public Enumerators.UserLevel UserLevel { get; set; }
        public long MessageID { get; set; }
        public int ObservationID { get; set; }
    }
}
