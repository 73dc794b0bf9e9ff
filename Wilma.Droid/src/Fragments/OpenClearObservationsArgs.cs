/*
 * Carries note IDs, user ID, student ID and class ID to the observation activity: Args packs them
 * into a Bundle under fixed keys, and Parse reads the same keys back.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Wilma.Droid.Fragments
{
    public class OpenClearObservationsArgs
    {
        public List<int> idx;

        public string userid;

        public int studentid;

        public int classId;

        private const string ARG_KEY_ID = "ITEMID";
        private const string ARG_KEY_USER = "USERID";
        private const string ARG_KEY_STUDENT = "STUDENTID";
        private const string ARG_KEY_CLASS = "CLASSID";

        public Bundle Args
        {
            get
            {
                Bundle args = new Bundle();
                // idx must be set before reading Args.
                args.PutIntArray(ARG_KEY_ID, idx.ToArray());
                args.PutInt(ARG_KEY_STUDENT, studentid);
                args.PutString(ARG_KEY_USER, userid);
                args.PutInt(ARG_KEY_CLASS, classId);
                return args;
            }
        }

        internal static OpenClearObservationsArgs Parse(Bundle extras)
        {
            var result = new OpenClearObservationsArgs();
            // A missing ID array becomes an empty list; missing int keys read back as 0.
            result.idx = extras.GetIntArray(ARG_KEY_ID)?.ToList() ?? new List<int>();
            result.userid = extras.GetString(ARG_KEY_USER);
            result.studentid = extras.GetInt(ARG_KEY_STUDENT);
            result.classId = extras.GetInt(ARG_KEY_CLASS);
            return result;
        }
    }
}
