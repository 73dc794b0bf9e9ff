/*
 * Fetches recipient and contact lists for messaging. Each path is the user's slug, then the
 * recipients suffix, then a sub-path, and every request asks for JSON through Format. The methods
 * keep no state of their own; only the shared client carries the session. Class and group lookups
 * by id share one JSON shape, and the current, past and future group listings share another.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class ContactDataSource : IContactDataSource
{
    /// <summary>
    /// Appended directly after the slug with no separator, so slug S gives S/messages/recipients; a
    /// slug that ends in a slash would produce a double slash.
    /// </summary>
    private const string MessagesSuffix = "/messages/recipients";

    public async Task<RecipientsJson> GetBasicContacts(IWilmaRestClient client, UserModel userModel)
    {
        // Spells out the same path as MessagesSuffix instead of using the constant, so changing
        // one does not change the other.
        var r = new BaseGetRequest($"{userModel.Slug}/messages/recipients") { Format = "json" };
        return await client.GetAsync<RecipientsJson, BaseGetRequest>(r);
    }

    public async Task<TeacherRecordCollectionJson> GetTeacherContacts(IWilmaRestClient client, UserModel userModel,
        int schoolId)
    {
        // For schoolId 5 the path is slug/messages/recipients/teachers/5, and personnel follows
        // the same pattern.
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/teachers/{schoolId}") { Format = "json" };
        return await client.GetAsync<TeacherRecordCollectionJson, BaseGetRequest>(r);
    }

    public async Task<PersonnelRecordCollectionJson> GetPersonnelContacts(IWilmaRestClient client, UserModel userModel,
        int schoolId)
    {
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/personnel/{schoolId}") { Format = "json" };
        return await client.GetAsync<PersonnelRecordCollectionJson, BaseGetRequest>(r);
    }

    public async Task<ContactJson> GetContactsForClass(IWilmaRestClient client, UserModel userModel, int classId)
    {
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/class/{classId}") { Format = "json" };
        return await client.GetAsync<ContactJson, BaseGetRequest>(r);
    }

    public async Task<ContactJson> GetContactsForGroup(IWilmaRestClient client, UserModel userModel, int groupId)
    {
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/groups/{groupId}") { Format = "json" };
        return await client.GetAsync<ContactJson, BaseGetRequest>(r);
    }

    public async Task<RecipientGroupJson> GetCurrentGroupContacts(IWilmaRestClient client, UserModel userModel)
    {
        // The literal segments current, past and future choose the group period, and no id is
        // sent.
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/groups/current") { Format = "json" };
        return await client.GetAsync<RecipientGroupJson, BaseGetRequest>(r);
    }

    public async Task<RecipientGroupJson> GetPastGroupContacts(IWilmaRestClient client, UserModel userModel)
    {
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/groups/past") { Format = "json" };
        return await client.GetAsync<RecipientGroupJson, BaseGetRequest>(r);
    }

    public async Task<RecipientGroupJson> GetFutureGroupContacts(IWilmaRestClient client, UserModel userModel)
    {
        var r = new BaseGetRequest($"{userModel.Slug}{MessagesSuffix}/groups/future") { Format = "json" };
        return await client.GetAsync<RecipientGroupJson, BaseGetRequest>(r);
    }
}
