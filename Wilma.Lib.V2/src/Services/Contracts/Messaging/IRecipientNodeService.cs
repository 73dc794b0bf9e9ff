/*
 * Builds a MainNode recipient tree for a user, either fully or with general data only.
 * PopulateSchoolNode takes an existing Node and returns no value.
 */
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.Services.Contracts.Messaging;

public interface IRecipientNodeService {
    Task<MainNode> LoadFullMainNodeAsync(UserModel user);

    Task<MainNode> LoadMainNodeWithGeneralData(UserModel user);

    Task PopulateSchoolNode(UserModel user, Node schoolNode);
}
