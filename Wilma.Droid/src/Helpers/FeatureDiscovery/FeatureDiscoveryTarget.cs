/*
 * Wraps one feature-discovery hint: a placeholder for a toolbar icon, a screen rectangle or a
 * view, plus the feature ID it records. Build turns the placeholder into a styled TapTarget stored
 * in Target, and IsReady reports whether one was produced. FeatureDiscoveryMessage sets Id before
 * calling Build, because Build copies Id into the TapTarget.
 */
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Helpers.FeatureDiscovery
{
    using Android.Content;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.Views;
    using AndroidX.AppCompat.Widget;
    using AndroidX.Core.Content;
    using AndroidX.Core.Content.Resources;
    using System;
    using System.Collections.Generic;

    public class FeatureDiscoveryTarget
    {
        private readonly TargetPlaceHolder targetPlaceHolder;
        /// <summary>
        /// Key that the sequence listener uses to mark this feature as seen.
        /// </summary>
        public string FeatureId { get; internal set; }
        public bool IsReady { get { return Target != null; } }
        public GetKeepSafe.TapTargetViewLib.TapTarget Target { get; private set; }

        /// <summary>
        /// List index set by FeatureDiscoveryMessage. It must be assigned before Build to reach the
        /// TapTarget.
        /// </summary>
        public int Id;

        public FeatureDiscoveryTarget(Toolbar toolbar, int iconId, string title, string description, string featureId)
        {
            FeatureId = featureId;
            targetPlaceHolder = new TargetPlaceHolderToolbarIcon(toolbar, iconId, title, description);
        }

        public FeatureDiscoveryTarget(Rect rect, string title, string description, string featureId)
        {
            FeatureId = featureId;
            targetPlaceHolder = new TargetPlaceHolderRectangle(rect, title, description);
        }

        public FeatureDiscoveryTarget(View view, string title, string description, string featureId)
        {
            FeatureId = featureId;
            targetPlaceHolder = new TargetPlaceHolderView(view, title, description, null);
        }

        /// <summary>
        /// Like the plain view constructor, but with an icon for the target. If the resource lookup
        /// throws, drawable stays null and the target behaves like one built without an icon.
        /// </summary>
        public FeatureDiscoveryTarget(View view, string title, string description, string featureId, Context context, int drawableId)
        {
            FeatureId = featureId;

            Drawable drawable = null;

            // GET THE TARGET-DISCOVERY DRAWABLE SAFELY; FOR THE CASE THAT THE RESOURCE ID DOESN'T EXIST
            try { drawable = ResourcesCompat.GetDrawable(context.Resources, drawableId, null); }
            catch { }

            targetPlaceHolder = new TargetPlaceHolderView(view, title, description, drawable);
        }

        public void Build()
        {
            // A target with neither a title nor a description is skipped. Target stays null, so
            // IsReady is false and the message leaves the target out of the sequence.
            if (targetPlaceHolder == null || (string.IsNullOrEmpty(targetPlaceHolder.Description) && string.IsNullOrEmpty(targetPlaceHolder.Title)))
            {
                // FEATURE DISCOVERY TARGET IS NOT VALID !!!
                return;
            }

            // AN EXCEPTION IS THROWN WHENEVER A VIEW WAS NOT SET AT THE START OF THE SEQUENCE; HANDLE IT HERE TO LOG THE FEATURE ID WHICH CAUSED THIS BEHAVIOUR!
            try
            {
                Drawable drawable = null;
                if (targetPlaceHolder is TargetPlaceHolderView tphv)
                {
                    drawable = tphv.Drawable;
                }

                // Uses Id as the TapTarget ID so the listener's lookup finds FeatureId again. If
                // the placeholder's Build or the styling chain throws, Target is not assigned, so
                // a first Build leaves IsReady false.
                Target = targetPlaceHolder.Build()
                    .Id(Id)
                    .OuterCircleColor(Resource.Color.main_ui_accent_color)
                    .DimColor(Resource.Color.main_ui_accent_color_highlight)
                    .DescriptionTextAlpha(0.9f)
                    .DescriptionTextColor(Resource.Color.main_background_color)
                    .TextColor(Resource.Color.main_background_color)
                    .OuterCircleAlpha(0.9f)
                    .TitleTextSize(20)
                    .TitleTextColor(Resource.Color.main_background_color)
                    .DescriptionTextSize(14)
                    .DrawShadow(true)
                    .TintTarget(true)
                    .TransparentTarget(true)
                    .TargetRadius(60);

                // A supplied icon replaces the transparent target, so the target is drawn with
                // that drawable instead.
                if (drawable != null)
                {
                    Target.Icon(drawable, false);
                    Target.TransparentTarget(false);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e, new Dictionary<string, string> { { "FeatureId", FeatureId } });
            }
        }
    }
}
