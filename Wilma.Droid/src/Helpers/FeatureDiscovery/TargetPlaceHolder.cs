/*
 * Holds a hint's title and description and defers creating the TapTarget until
 * FeatureDiscoveryTarget calls Build. Each subclass chooses how the target is located: a fixed
 * rectangle, a toolbar menu item found by its ID, or a view. The view variant also carries an
 * optional drawable that its own Build does not use; FeatureDiscoveryTarget reads that drawable
 * and applies it to the built target.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.AppCompat.Widget;
using GetKeepSafe.TapTargetViewLib;
namespace Wilma.Droid.Helpers.FeatureDiscovery
{
    public abstract class TargetPlaceHolder
    {
        /// <summary>
        /// Called from FeatureDiscoveryTarget.Build, which styles the result further.
        /// </summary>
        public abstract TapTarget Build();

        protected TargetPlaceHolder(string title, string description)
        {
            Title = title;
            Description = description;
        }

        /// <summary>
        /// FeatureDiscoveryTarget skips the placeholder when both Title and Description are null or
        /// empty.
        /// </summary>
        public string Title { get; set; }

        public string Description { get; set; }
    }

    internal class TargetPlaceHolderRectangle : TargetPlaceHolder
    {
        private readonly Rect _rect;

        public TargetPlaceHolderRectangle(Rect rect, string title, string description)
            : base(title, description)
        {
            _rect = rect;
        }

        public override TapTarget Build()
        {
            return TapTarget.ForBounds(_rect, Title, Description);
        }
    }

    internal class TargetPlaceHolderToolbarIcon : TargetPlaceHolder
    {
        /// <summary>
        /// The toolbar and the menu item ID are only turned into a target when Build runs.
        /// </summary>
        private Toolbar Toolbar { get; set; }

        private int IconId { get; set; }

        public TargetPlaceHolderToolbarIcon(Toolbar toolbar, int iconId, string title, string description)
            : base(title, description)
        {
            Toolbar = toolbar;
            IconId = iconId;
        }

        public override TapTarget Build()
        {
            return TapTarget.ForToolbarMenuItem(Toolbar, IconId, Title, Description);
        }
    }

    internal class TargetPlaceHolderView : TargetPlaceHolder
    {
        public View View { get; private set; }

        public Drawable Drawable { get; }

        public TargetPlaceHolderView(View view, string title, string description, Drawable drawable)
            : base(title, description)
        {
            View = view;
            Drawable = drawable;
        }

        public override TapTarget Build()
        {
            return TapTarget.ForView(View, Title, Description);
        }
    }
}
