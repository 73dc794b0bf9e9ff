/*
 * Converts a role value from the messaging JSON data into the matching recipient node type, as an
 * extension method on the role enum.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Services.Messaging
{
    public static class RecipientExtensions
    {
        public static RecipientNodeType ToRecipientNodeType(this RoleType roleType)
        {
            // Same-named roles map directly; any other value, even an undefined cast integer,
            // becomes Other rather than throwing.
            return roleType switch
            {
                RoleType.Teacher => RecipientNodeType.Teacher,
                RoleType.Student => RecipientNodeType.Student,
                RoleType.Personnel => RecipientNodeType.Personnel,
                RoleType.Guardian => RecipientNodeType.Guardian,
                RoleType.WorkplaceInstructor => RecipientNodeType.WorkplaceInstructor,
                RoleType.TrainingCoordinator => RecipientNodeType.TrainingCoordinator,
                RoleType.OldStyleGuardian => RecipientNodeType.OldStyleGuardian,
                _ => RecipientNodeType.Other
            };
        }
    }
}
