namespace Wilma.Core.Utils
{
    /// <summary>
    /// Feature keys for displaying feedback views.
    /// </summary>
    public static class FeatureFeedbackKeys
    {
        /// <summary>
        /// Feature key to display feedback on Lessonnote multiselection.
        /// </summary>
        public const string FEATURE_FEEDBACK_LESSONNOTE_MULTISELECTION_KEY = "feature_feedback_lessonnote_multiselection_key";
    }
}
