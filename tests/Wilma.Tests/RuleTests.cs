using Wilma.Core.ViewModels;
using Wilma.Lib.V2.DataSources;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Services;

namespace Wilma.Tests;

public class RuleTests
{
    [Fact]
    public async Task CacheEntriesGoWithTheirCreatedAtKeyByPrefix()
    {
        var cache = new GenericCache<string>();
        await cache.Insert("rule:a", "A");
        await cache.Insert("rule:b", "B");
        await cache.Insert("other:c", "C");

        // A prefix that matches no key deletes nothing and returns 0.
        Assert.Equal(0, await GenericCacheHelpers.DeleteByPrefix(" "));
        // Two keys start with "rule:". Their created-at entries go with them, and "other:c" keeps
        // both its value and its created-at.
        Assert.Equal(2, await GenericCacheHelpers.DeleteByPrefix("rule:"));
        Assert.Null(await cache.Get("rule:a"));
        Assert.Null(await cache.GetCustomCreatedAt("rule:b"));
        Assert.Equal("C", await cache.Get("other:c"));
        Assert.NotNull(await cache.GetCustomCreatedAt("other:c"));
    }

    [Fact]
    public void ProvidersAndCodes()
    {
        var providers = new[] { new OidcProvider { Name = "School sign-in" }, new OidcProvider() };
        Assert.Single(AddAccountViewModel.ValidateProviders(false, providers));
        Assert.Empty(AddAccountViewModel.ValidateProviders(true, providers));

        // Only six digits pass: five digits fail, and so do six characters that include a letter.
        Assert.True(MfaService.IsMFACodeValid("123456"));
        Assert.False(MfaService.IsMFACodeValid("12345"));
        Assert.False(MfaService.IsMFACodeValid("12a456"));
    }
}
