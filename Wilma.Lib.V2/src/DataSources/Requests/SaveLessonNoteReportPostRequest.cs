using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    /// <summary>
    /// This is used when doing notes and are still on the closed POM
    /// (cell _ lesson background color in WilmaClassic)
    /// </summary>
    public class SaveLessonNoteReportPostRequest : BasePostRequest
    {

        /// <summary>
        /// What day are the changes (YYYYMMDD)
        /// </summary>
        public int ReportDate { get; }


        /// <summary>
        /// The text
        /// </summary>
        public string Text { get; }


        /// <summary>
        /// Set from excuseItemId and sent as the "type" field.
        /// </summary>
        public int ExcuseType { get; }


        public SaveLessonNoteReportPostRequest(int reportDate, int excuseItemId, string text, string path) : base(path)
        {
            ReportDate = reportDate;
            ExcuseType = excuseItemId;
            Text = text;
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            // ReportDate is sent as plain digits, for example 20240131 becomes "20240131".
            postRequestPairs.Add(new KeyValuePair<string, string>("ReportDate", ReportDate.ToString()));

            postRequestPairs.Add(new KeyValuePair<string, string>("text", Text));
            postRequestPairs.Add(new KeyValuePair<string, string>("type", ExcuseType.ToString()));

            // Content is set before the parameterless base call, which returns it.
            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }
    }

}
