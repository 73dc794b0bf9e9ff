/*
 * A list of appointments, together with a MustApply flag and a result message.
 */
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class AppointmentDataModel
    {
        public bool MustApply { get; set; }
        public List<AppointmentModel> Events { get; set; }
        public ResultMessageModel ResultMessage { get; set; }
    }
}
