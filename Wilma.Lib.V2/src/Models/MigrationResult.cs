/*
 * Reports whether an account was migrated, along with the old and new accounts.
 */
namespace Wilma.Lib.V2.Models;

public class MigrationResult
{
    public bool Migrated { get; set; }
    public UserAccountModel OldAccount { get; set; }
    public UserAccountModel NewAccount { get; set; }
}
