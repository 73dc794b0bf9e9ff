using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    /// <summary>
    /// We could have creted a single method for lesson note save request,
    /// but wanted a clear separation between the different types. In webkit
    /// separation is done earlier.
    /// </summary>
    public class SaveLessonNoteClearancePostRequest : BasePostRequest
    {
        /// <summary>
        /// All the item ids associated with the note request
        /// </summary>
        public int[] NoteItemId { get; }

        /// <summary>
        /// Lx Item ID
        /// </summary>
        public int LessonItemId { get; }

        /// <summary>
        /// Text associated with the note (reason for absence)
        /// </summary>
        public string Text { get; }


        /// <summary>
        /// The excuse item id passed in is stored as LessonItemId and sent as "type".
        /// </summary>
        public SaveLessonNoteClearancePostRequest(int[] noteItemId, int excuseItemId, string text, string path) : base(path)
        {
            NoteItemId = noteItemId;
            LessonItemId = excuseItemId;
            Text = text;
        }


        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            // Each selected note item becomes its own field named after its id, such as ids 12 and
            // 15 giving "item12=true" and "item15=true". A null array throws here.
            foreach (var itemId in NoteItemId)
            {
                postRequestPairs.Add(new KeyValuePair<string, string>($"item{itemId}", "true"));
            }

            postRequestPairs.Add(new KeyValuePair<string, string>("text", Text));
            postRequestPairs.Add(new KeyValuePair<string, string>("type", $"{LessonItemId}"));

            // Content is set before the parameterless base call, which returns it.
            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }
    }
}
