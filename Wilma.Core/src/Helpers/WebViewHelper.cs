/*
 * Rewrites server HTML for a web view: root-relative links get the server URL, every anchor opens
 * in a new target, and emoticon spans and smiley image paths are pointed at a local asset path.
 * Each step is a whole-string replace, so the steps depend on their order.
 */
using System;
using Microsoft.Maui.Storage;

namespace Wilma.Core.Helpers
{
    public static class WebViewHelper
    {
        public static string PatchLinks(string content, string actualWilmaUrl, string assetPath)
        {
            // With server URL U, <a href="/msg"> becomes <a href="U/msg">. This must run before
            // the next step, which changes the "<a href=\"" prefix matched here.
            var patchedSource =
                content.Replace("<a href=\"/", string.Format("<a href=\"{0}/", actualWilmaUrl));

            patchedSource = patchedSource.Replace("<a href=\"", "<a target=\"_blank\"  href=\"");

            const string emojiStartPatern = "<span class=\"emoticon\" data-file=\"";
            if (patchedSource.Contains(emojiStartPatern))
            {
                // Splitting on the span prefix puts each emoticon file name at the start of a
                // part, ended by "\"></span>"; parts without that ending, or with an empty name,
                // fail the endIndex check and are skipped.
                var parts = patchedSource.Split(new []{emojiStartPatern}, StringSplitOptions.RemoveEmptyEntries);
                foreach (var part in parts)
                {
                    var endIndex = part.IndexOf("\"></span>", StringComparison.Ordinal);
                    if (endIndex > 0)
                    {
                        var fileName = part.Substring(0, endIndex);
                        // Without an asset path the file name is used as a bare relative src, so
                        // data-file "smile" becomes <img src="smile.png">.
                        if(string.IsNullOrEmpty(assetPath))
                        {
                            patchedSource = patchedSource
                                .Replace(string.Format("<span class=\"emoticon\" data-file=\"{0}\"></span>", fileName),
                                    string.Format("<img src=\"{0}{1}.png\">", "", fileName));

                            continue;
                        }
                        patchedSource = patchedSource
                            .Replace(string.Format("<span class=\"emoticon\" data-file=\"{0}\"></span>", fileName),
                                string.Format("<img src=\"{0}/{1}.png\">", assetPath, fileName));
                    }
                }
            }

            const string smileStartPatern = "src=\"/shared/scripts/ckeditor/plugins/smiley/images/";
            if (patchedSource.Contains(smileStartPatern))
            {
                if (string.IsNullOrEmpty(assetPath))
                {
                    // The smiley directory prefix is removed or swapped for the asset path, and
                    // the image file name after it stays in place.
                    patchedSource = patchedSource.Replace(smileStartPatern, string.Format("src=\"{0}", ""));
                }
                else
                {
                    patchedSource = patchedSource.Replace(smileStartPatern, string.Format("src=\"{0}/", assetPath));
                }
            }
            
            return patchedSource;
        }

        public static string CleanHtml(string content)
        {
            // Only the non-breaking space entity becomes a plain space; other entities stay
            // encoded.
            return content.Replace("&nbsp;", " ");
        }
    }
}
