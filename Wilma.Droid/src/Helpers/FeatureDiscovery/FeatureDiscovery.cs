/*
 * Stores a seen flag for each feature-discovery hint in secure storage, and builds the hint
 * messages and their targets. One lazily created instance takes its settings service from the IoC
 * container and throws if none is registered. The CreateTarget overloads only forward to
 * FeatureDiscoveryTarget constructors. The flag is read and written with the feature id as key,
 * and marking a feature seen also logs an analytics action. Message creation goes through a static
 * lock, and a caller that finds the lock held gets null instead of waiting.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Wilma.Core;
using Wilma.Core.Helpers;
using Wilma.Lib.V2;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Droid.Helpers.FeatureDiscovery
{
    using System;
    using System.Threading.Tasks;

    public sealed class FeatureDiscovery
    {
        private readonly ISettingsService _settingsService;

        internal FeatureDiscovery(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        /// <summary>
        /// The factory runs on the first read of Instance. In Lazy's default thread-safe mode it
        /// runs only once, and an exception it throws is cached and rethrown on every later access.
        /// </summary>
        private static readonly Lazy<FeatureDiscovery> lazy =
            new(() =>
            {
                var settingsService = IoC.Resolve<ISettingsService>();
                if (settingsService is null)
                {
                    throw new NullReferenceException("Settings service not found");
                }
                return new FeatureDiscovery(settingsService);
            });

        public static FeatureDiscovery Instance
        {
            get { return lazy.Value; }
        }

        private static object _lockObj = new object();

        public static FeatureDiscoveryTarget CreateTarget(View view, string title, string description, string featureId)
        {
            return new FeatureDiscoveryTarget(view, title, description, featureId);
        }

        public static FeatureDiscoveryTarget CreateTarget(View view, string title, string description, string featureId, Context context, int drawableId)
        {
            return new FeatureDiscoveryTarget(view, title, description, featureId, context, drawableId);
        }

        public static FeatureDiscoveryTarget CreateTarget(Android.Graphics.Rect rect, string title, string description, string featureId)
        {
            return new FeatureDiscoveryTarget(rect, title, description, featureId);
        }

        public static FeatureDiscoveryTarget CreateTarget(Toolbar toolbar, int iconId, string title, string description, string featureId)
        {
            return new FeatureDiscoveryTarget(toolbar, iconId, title, description, featureId);
        }

        public async Task<bool> IsDiscoveryMessageSeen(string featureId)
        {
            var setting = await _settingsService.ReadFromSecureStorage<bool>(featureId);
            return setting;
        }

        /// <summary>
        /// Passing false clears the flag without logging, so the hint counts as unseen again.
        /// </summary>
        public async Task SetDiscoveryMessageSeen(string featureId, bool seen = true)
        {
            if (seen)
            {
                AnalyticsHelper.LogAction(AnalyticsHelper.FeatureDicovered(featureId));
            }

            await _settingsService.WriteToSecureStorage(featureId, seen);
        }

        public FeatureDiscoveryMessage CreateMessage(Activity activity, params FeatureDiscoveryTarget[] targets)
        {
            // NOTE: Can't create more than one discovery message
            if (!System.Threading.Monitor.TryEnter(_lockObj))
            {
                // TryEnter does not wait, so a call that overlaps another creation returns null,
                // and callers must handle that.
                return null;
            }

            try
            {
                return new FeatureDiscoveryMessage(activity, targets.ToList());
            }
            finally
            {
                // The lock is released as soon as the message object exists. It guards only the
                // construction, not the time the message is shown.
                System.Threading.Monitor.Exit(_lockObj);
            }
        }
    }
}
