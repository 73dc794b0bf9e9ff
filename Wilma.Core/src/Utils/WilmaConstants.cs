/*
 * Computes a date 90 days before today's local date, once, when the type initializes.
 */
using Wilma.Lib.V2.Helpers;

namespace Wilma.Core.Utils;

public static class WilmaConstants
{
        
    private const int NewMessageDaysSinceToday = 90;
    public static DateTime NewMessagesFromDate = DateTime.Today.AddDays(-1 * NewMessageDaysSinceToday);


}
