/*
 * Defines a plain data class of an account action's id, name and icon number.
 */
namespace Wilma.Lib.V2.Net
{
    public class AccountActionEntity
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int IconId { get; set; }

        public AccountActionEntity()
        {
        }
    }
}
