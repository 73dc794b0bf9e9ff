/*
 * Abstract base giving derived entities, such as MessageModel, an integer Id.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public abstract class BaseEntity
    {
        public int Id { get; set; }
    }
}
