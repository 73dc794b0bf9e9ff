namespace Wilma.Core.Utils
{
    /// <summary>
    /// Feature keys for displaying discovery views.
    /// </summary>
    public static class FeatureDiscoveryKeys
    {
        /// <summary>
        /// Feature key to display feature discovery on Lessonnote multiselection.
        /// </summary>
        public const string FEATURE_DISCOVERY_LESSONNOTE_MULTISELECTION_KEY = "feature_discovery_lessonnote_multiselection_key";

        /// <summary>
        /// Feature key to display feature discovery on offline data and first app launch showing.
        /// </summary>
        public const string FEATURE_DISCOVERY_OFFLINE_KEY = "feature_discovery_offline_key";

        /// <summary>
        /// Feature key to to display feature discovery on survey.
        /// </summary>
        public const string FEATURE_DISCOVERY_SURVEY_KEY = "feature_discovery_survey_key";

        /// <summary>
        /// Feature key to display feature description on Schedule on weekly view.
        /// </summary>
        public const string FEATURE_DISCOVERY_SCHEDULE_WEEK = "feature_discovery_schedule_week";
    }
}
