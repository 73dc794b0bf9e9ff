/*
 * Posts an exam id as the "mid" field after the pairs from GetKeyValuePairList, and hands the list
 * to the base ToHttpContent overload that takes pairs.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class ExamSetReadRequest : BasePostRequest
    {
        public string ExamId { get; set; }

        public ExamSetReadRequest(string path) : base(path)
        {
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            postRequestPairs.Add(new KeyValuePair<string, string>("mid", ExamId));

            return base.ToHttpContent(postRequestPairs);
        }
    }
}
