using System;
using Android.Views;
using AndroidX.Core.View;
using AndroidX.Core.View.Accessibility;

namespace Wilma.Droid.Helpers
{
    public static class A11yHelpers
    {
        /// <summary>
        /// Muuntaa kontin + EditText -parin "painikkeen kaltaiseksi":
        /// - konttia voi klikata ja se voi saada fokuksen
        /// - editTextOrValueView esitetään ruudunlukijalle painikkeena, jolla on luettava teksti ja oma toimintoteksti.
        /// </summary>
        public static void SetupPickerLikeButton(
            View container,
            View editTextOrValueView,        // editText tai textView
            Func<string> getSpokenText,      // esim. "valittu arvo"
            Func<string> getActionLabel)     // esim. "valitse"
        {
            // Jotta focus osuu: container pitää olla klikattava + myös focusable
            container.Clickable = true;
            container.Focusable = true;

            // The inner view has to take focus, including in touch mode, so the screen reader
            // lands on it and not only on the container.
            editTextOrValueView.Focusable = true;
            editTextOrValueView.FocusableInTouchMode = true;

            editTextOrValueView.ImportantForAccessibility = ImportantForAccessibility.Yes;

            // Override accessibility node info for the editTextOrValueView
            ViewCompat.SetAccessibilityDelegate(editTextOrValueView, new PickerButtonA11yDelegate(getSpokenText, getActionLabel));
        }

        /// <summary>
        /// Esittää näkymän ruudunlukijalle painikkeena: ei pitkää painallusta, oma teksti ja oma klikkaustoiminnon nimi.
        /// </summary>
        public sealed class PickerButtonA11yDelegate : AccessibilityDelegateCompat
        {
            /// <summary>
            /// Both text providers are called again on every node refresh, so the spoken text
            /// tracks the current value.
            /// </summary>
            private readonly Func<string> _getLabel;
            private readonly Func<string> _getActionLabel;

            public PickerButtonA11yDelegate(Func<string> getLabel, Func<string> getActionLabel)
            {
                _getLabel = getLabel ?? throw new ArgumentNullException(nameof(getLabel));
                _getActionLabel = getActionLabel ?? throw new ArgumentNullException(nameof(getActionLabel));
            }

            public override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfoCompat info)
            {
                base.OnInitializeAccessibilityNodeInfo(host, info);

                info.ClassName = "android.widget.Button";
                info.Clickable = true;
                // Long click is removed both as an action and as a flag, so screen readers offer
                // only the click.
                info.RemoveAction(AccessibilityNodeInfoCompat.AccessibilityActionCompat.ActionLongClick);
                info.LongClickable = false;

                // Annetaan spokenille label:
                var label = _getLabel();
                // If the label is blank, the base node text is kept, so the view is not read as
                // empty.
                if (!string.IsNullOrWhiteSpace(label))
                {
                    info.Text = label;
                    info.ContentDescription = label;
                }

                // Klikkaustoiminnolle oma nimi
                var actionLabel = _getActionLabel();
                // The default click action is swapped for one with the same id and a custom label.
                // Adding without removing first would leave two click actions.
                info.RemoveAction(AccessibilityNodeInfoCompat.AccessibilityActionCompat.ActionClick);
                info.AddAction(new AccessibilityNodeInfoCompat.AccessibilityActionCompat(AccessibilityNodeInfoCompat.ActionClick, actionLabel));
            }

            public override bool PerformAccessibilityAction(View host, int action, Android.OS.Bundle? args)
            {
                // Only click is handled here, and it goes to the host's own click listener. Every
                // other action falls through to the default handling.
                if (action == AccessibilityNodeInfoCompat.ActionClick)
                {
                    host.PerformClick();
                    return true;
                }
                return base.PerformAccessibilityAction(host, action, args);
            }
        }
    }
}
