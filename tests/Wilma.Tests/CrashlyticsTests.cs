/*
 * Checks the app's analytics wrapper. Durations are turned into labels, and errors and events end
 * up in the Microsoft.AppCenter Errors and Events collections the test reads.
 */
using Wilma.Utils.Crashlytics.Analytics;

namespace Wilma.Tests;

public class CrashlyticsTests
{
    /// <summary>
    /// Lower bounds are inclusive: 1.9 s is "less than 2 seconds" and 2 s is "2 to 5 seconds". A
    /// negative span falls in the lowest band, and exactly 60 s is "more than minute".
    /// </summary>
    [Theory]
    [InlineData(-3, "less than 2 seconds")]
    [InlineData(1.9, "less than 2 seconds")]
    [InlineData(2, "2 to 5 seconds")]
    [InlineData(7.5, "5 to 10 seconds")]
    [InlineData(29.9, "10 to 30 seconds")]
    [InlineData(59.9, "30 to 60 seconds")]
    [InlineData(60, "more than minute")]
    public void DurationLabels(double seconds, string label) =>
        Assert.Equal(label, Analytics.ToNaturalLanguageDuration(TimeSpan.FromSeconds(seconds)));

    [Fact]
    public void TrackingReachesTheReporter()
    {
        var error = new InvalidOperationException("x");
        Wilma.Utils.Crashlytics.Crashes.Crashes.TrackError(error);
        Analytics.TrackEvent("opened", new Dictionary<string, string> { ["screen"] = "front" });
        Assert.Contains(Microsoft.AppCenter.Crashes.Crashes.Errors, e => e.Exception == error);
        Assert.Contains(Microsoft.AppCenter.Analytics.Analytics.Events, e => e.Name == "opened" && e.Properties["screen"] == "front");
    }
}
