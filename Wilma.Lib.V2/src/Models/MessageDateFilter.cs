/*
 * An immutable filter holding one start date, set only by the constructor.
 */
namespace Wilma.Lib.V2.Models;

public class MessageDateFilter
{
    public MessageDateFilter(DateTime fromDate)
    {
        FromDate = fromDate;
    }

    public DateTime FromDate { get; }
}
