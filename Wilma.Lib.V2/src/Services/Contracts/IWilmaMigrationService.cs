/*
 * Checks an offline account against a list of Wilma servers, either fetched or supplied, and
 * decides whether it should migrate. It updates the account and raises MigrationCompleted.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using System;
using Wilma.Lib.V2.Net;
namespace Wilma.Lib.V2.Services.Contracts;

public interface IWilmaMigrationService
{
	Task<MigrationResult> ValidateAndUpdateAccount(UserAccountModel offlineAccount);

	Task<MigrationResult> ValidateAndUpdateAccount(UserAccountModel offlineAccount, List<WilmaUrlEntity> wilmaUrlEntities);
	bool ShouldMigrate(UserAccountModel offlineAccount, List<WilmaUrlEntity> wilmaUrlEntities);

	Task<List<WilmaUrlEntity>?> FetchWilmaServers();

	event EventHandler MigrationCompleted;
}
