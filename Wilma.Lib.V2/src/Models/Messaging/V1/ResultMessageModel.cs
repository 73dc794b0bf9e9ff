/*
 * A message text paired with a flag marking it as a problem.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class ResultMessageModel
    {
        public bool Problem { get; set; }

        public string Message { get; set; }
    }
}
