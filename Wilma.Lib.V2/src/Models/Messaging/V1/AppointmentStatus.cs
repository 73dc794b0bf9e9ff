/*
 * Appointment states, where Undefined is the zero default and the rest count up from 1.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1;

public enum AppointmentStatus { Undefined, Available, SelectedCancellable, Selected, Full, Pending, Expired, SelectedOther, Unavailable }
