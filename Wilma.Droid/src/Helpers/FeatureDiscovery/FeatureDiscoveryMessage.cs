/*
 * Shows a sequence of tap-target hints over an activity, one for each FeatureDiscoveryTarget that
 * is ready. Show gives up when the activity is missing, destroyed or finishing, when touch
 * exploration is on, when the list is empty or when the token is cancelled. Each target gets its
 * list index as Id before it is built. A map from index to feature ID, covering ready targets
 * only, lets TapTargetSequenceListener mark features as seen. Cancelling the token after the start
 * stops the running sequence.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views.Accessibility;
using AndroidX.AppCompat.Widget;
using GetKeepSafe.TapTargetViewLib;
using Wilma.Utils.Crashlytics.Analytics;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Helpers.FeatureDiscovery
{
    using AndroidX.Core.Content;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public class FeatureDiscoveryMessage
    {
        private readonly Activity _activity;
        private readonly List<FeatureDiscoveryTarget> _featureDiscoveryTargets;

        public FeatureDiscoveryMessage(Activity activity, List<FeatureDiscoveryTarget> featureDiscoveryTargets)
        {
            _activity = activity;
            _featureDiscoveryTargets = featureDiscoveryTargets;
        }

        public void Show(CancellationToken ctx)
        {
            if (_activity == null || _activity.IsDestroyed || _activity.IsFinishing)
            {
                // NO VALID ACTIVITY FOR TARGET DISCOVERY
                return;
            }

            var accessibilityManager = (AccessibilityManager)_activity.GetSystemService(Context.AccessibilityService);
            if (accessibilityManager?.IsTouchExplorationEnabled == true)
            {
                // IN-APP MESSAGES HAVE TO BE IGNORED BY SCREEN READERS
                return;
            }

            if (_featureDiscoveryTargets == null || !_featureDiscoveryTargets.Any())
            {
                // EMPTY TARGET-DISCOVERY
                return;
            }

            if (ctx.IsCancellationRequested)
            {
                return;
            }

            // Ids are set before Build because Build copies Id into the TapTarget, which the
            // listener reads back. For example, targets A, B and C where B is not ready give the
            // map {0: A's feature ID, 2: C's feature ID} and a sequence of A then C.
            var dictionary = new Dictionary<int, string>();
            for (var i = 0; i < _featureDiscoveryTargets.Count; i++)
            {
                _featureDiscoveryTargets[i].Id = i;
                _featureDiscoveryTargets[i].Build();

                if (_featureDiscoveryTargets[i].IsReady)
                {
                    dictionary.Add(i, _featureDiscoveryTargets[i].FeatureId);
                }
            }

            try
            {
                if (ctx.IsCancellationRequested)
                {
                    return;
                }

                var sequence = new TapTargetSequence(_activity)
                    .Targets(_featureDiscoveryTargets.Where(x => x.IsReady).Select(x => x.Target).ToArray())
                    .Listener(new TapTargetSequenceListener(dictionary));

                // After the start, cancelling the token cancels the sequence. Errors from Cancel
                // are swallowed so that none escape the token's callback.
                ctx.Register(() =>
                {
                    try
                    {
                        sequence?.Cancel();
                    }
                    catch
                    {
                        // ignored
                    }
                });
                sequence.Start();
            }
            catch (Exception exception)
            {
                // Failures while creating or starting the sequence are logged with every feature
                // ID, joined by commas.
                Wilma.Utils.Crashlytics.Crashes.Crashes.TrackError(exception, new Dictionary<string, string> { { "FeatureIds", string.Join(',', _featureDiscoveryTargets?.Select(x => x.FeatureId)) } });
            }
        }
    }
}
