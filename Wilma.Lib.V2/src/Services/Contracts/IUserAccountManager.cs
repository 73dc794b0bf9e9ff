/*
 * Holds the known server accounts and user sessions as read-only collections, and tracks the
 * current role and server. It adds, updates, removes and loads entries, and the add and remove
 * calls accept any number of models through params.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IUserAccountManager
{
	ReadOnlyCollection<UserAccountModel> Servers { get; }
	ReadOnlyCollection<UserModel> Sessions { get; }
	UserModel? CurrentRole { get; set; }
	UserAccountModel? CurrentServer { get; }
	Task AddOrUpdate(params UserAccountModel[] userAccountModel);
	Task AddOrUpdate(params UserModel[] userAccountModel);
	Task Remove(string userAccountId);
	Task Remove(params UserAccountModel[] userAccountModel);
	Task Remove(params UserModel[] userAccountModel);
	Task Load();
}
