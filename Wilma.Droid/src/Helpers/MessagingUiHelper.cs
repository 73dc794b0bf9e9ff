/*
 * Fits recipient names into the current width of a TextView, joined with commas. When not all
 * names fit, or when some recipients are hidden, a count suffix built from the option texts is
 * added. Names are measured with the view's paint against its current Width, so the view must
 * already be laid out to get a useful result. When a suffix is added, it is set in bold through a
 * span; otherwise plain text is assigned.
 */
using System.Collections.Generic;
using System.Text;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using String = System.String;

namespace Wilma.Droid.Helpers
{
    public static class MessagingUiHelper
    {
        public static void FormatRecipientTextView(TextView recipientTextView, List<string> recipients, int hiddenRecipientCount,
            RecipientTextOptions options)
        {
            if (recipientTextView is null)
            {
                return;
            }
            
            if (recipients is null || recipients.Count == 0)
            {
                recipientTextView.Text = String.Empty;
                return;
            }
            
            var displayedNames = new StringBuilder();
            var paint = recipientTextView.Paint ?? new TextPaint();
            
            // Before layout Width is 0, so no name passes the fit check.
            var availableWidth = recipientTextView.Width;
            // For example, MoreText "more" gives " + {0} more ", and any positive hidden count
            // selects HiddenText and forces the suffix.
            var textTemplate = hiddenRecipientCount > 0 ? " + {0} " + options.HiddenText : " + {0} " + options.MoreText;
            var forceTextToBeAdded = hiddenRecipientCount > 0;
            
            var lastBoldTextIndex = -1;
            var addedMoreText = false;

            lastBoldTextIndex = FitTextToWidth(recipients, displayedNames, paint, textTemplate, availableWidth, forceTextToBeAdded, hiddenRecipientCount, ref addedMoreText);
            
            if (addedMoreText || lastBoldTextIndex >= 0)
            {
                var spannable = new SpannableStringBuilder(displayedNames.ToString());
            
                if (lastBoldTextIndex >= 0 && lastBoldTextIndex < displayedNames.Length)
                {
                    spannable.SetSpan(new StyleSpan(TypefaceStyle.Bold), lastBoldTextIndex, displayedNames.Length, SpanTypes.ExclusiveExclusive);
                }
                recipientTextView.TextFormatted = spannable;
            }
            else
            {
                recipientTextView.Text = displayedNames.ToString();
            }
        }

        /// <summary>
        /// Returns the index where the appended suffix starts, or -1 when every name fit without a
        /// suffix.
        /// </summary>
        private static int FitTextToWidth(List<string> recipients, StringBuilder displayedNames, TextPaint paint, string textTemplate, float availableWidth, bool forceTextToBeAdded, int hiddenRecipientCount, ref bool addedMoreText)
        {
            for (var i = 0; i < recipients.Count; i++)
            {
                var recipientName = recipients[i];
                var potentialText = displayedNames.Length == 0 ? recipientName : $"{displayedNames}, {recipientName}";

                // The measured text includes the suffix for the names still left. For example, at
                // i=1 of 3 names it measures "Anna, Ben + 2 more ".
                var remainingSpace =
                    paint.MeasureText(potentialText + String.Format(textTemplate, recipients.Count - i));

                // When the suffix is forced this check always fails, so only the first name,
                // ellipsized, appears before the count.
                if (!forceTextToBeAdded && remainingSpace < availableWidth)
                {
                    displayedNames.Append(displayedNames.Length == 0 ? recipientName : $", {recipientName}");
                    continue;
                }
                
                // Only the first name is ellipsized to leave room for the suffix. A later name
                // that does not fit is left out and counted in the suffix instead.
                if (displayedNames.Length == 0)
                {
                    var adjustedAvailableWidth = availableWidth - paint.MeasureText(String.Format(textTemplate, recipients.Count - i));
                    var ellipsizedText = TextUtils.Ellipsize(recipientName, paint, adjustedAvailableWidth, TextUtils.TruncateAt.End)?.ToString();
                    displayedNames.Append(ellipsizedText);
                }

                var moreCount = recipients.Count - i;
                // A positive hidden count replaces the remaining count. For example, 5 hidden
                // gives " + 5 hidden " however many names were cut.
                var countToAppend = hiddenRecipientCount > 0 ? hiddenRecipientCount : moreCount;
                var moreText = String.Format(textTemplate, countToAppend);
                var lastBoldTextIndex = displayedNames.Length;
                displayedNames.Append(moreText);
                addedMoreText = true;
                    
                return lastBoldTextIndex;
            }
        
            return -1;
        }
    }

    public class RecipientTextOptions
    {
        public string HiddenText { get; set; }
        public string MoreText { get; set; }
    }

}
