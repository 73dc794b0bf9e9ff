/*
 * Contract for a user's schedule around a date, from the server or the cache, plus a check on
 * whether the cached copy for that date is still current.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IScheduleService
{
  public Task<IEnumerable<ScheduleModel>> ListFromServer(UserModel user, DateTime dateTime);

  public Task<IEnumerable<ScheduleModel>> ListFromCache(UserModel user, DateTime dateTime);

  public Task<bool> IsScheduleCacheTimeValid(UserModel user, DateTime dateTime);
}
