/*
 * Receives TapTargetSequence callbacks and turns each target's ID back into its feature ID through
 * the map built by FeatureDiscoveryMessage, storing that feature as seen. Stepping past a target,
 * whether clicked or not, records it, and so does cancelling on it. An ID missing from the map is
 * only counted as an analytics event.
 */
using Android.Runtime;
using GetKeepSafe.TapTargetViewLib;
using System.Collections.Generic;
using Wilma.Utils.Crashlytics.Analytics;
using static GetKeepSafe.TapTargetViewLib.TapTargetSequence;

namespace Wilma.Droid.Helpers.FeatureDiscovery
{
    internal class TapTargetSequenceListener : Java.Lang.Object, IListener
    {
        private readonly Dictionary<int, string> _dictionary;

        public TapTargetSequenceListener(Dictionary<int, string> dictionary)
        {
            _dictionary = dictionary;
        }

        public async void OnSequenceCanceled(TapTarget lastTarget)
        {
            if (_dictionary.TryGetValue(lastTarget.Id(), out string featureId))
            {
                await FeatureDiscovery.Instance.SetDiscoveryMessageSeen(featureId, true);
            }
            else
            {
                Analytics.TrackEvent("NO_FEATURE_KEY");
            }
        }

        /// <summary>
        /// Left empty, because OnSequenceStep has already recorded each target when its step
        /// completed.
        /// </summary>
        public void OnSequenceFinish()
        {
        }

        public async void OnSequenceStep(TapTarget lastTarget, bool targetClicked)
        {
            if (_dictionary.TryGetValue(lastTarget.Id(), out string featureId))
            {
                await FeatureDiscovery.Instance.SetDiscoveryMessageSeen(featureId, true);
            }
            else
            {
                Analytics.TrackEvent("NO_FEATURE_KEY");
            }
        }
    }
}
