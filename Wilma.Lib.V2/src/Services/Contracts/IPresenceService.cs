/*
 * Answers whether a user has child presences on a given date.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using System;
namespace Wilma.Lib.V2.Services.Contracts;

public interface IPresenceService
{
  public Task<bool> HasChildPresences(UserModel user, DateTime date);
}
