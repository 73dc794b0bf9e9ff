/*
 * Reports the version code given at construction as the app version and returns a fixed HTTP user
 * agent string.
 */
using Wilma.Lib.V2.Helpers;
namespace Wilma.Droid.Services
{
    public class AndroidPlatformInfo : IPlatformInfo
    {
        private long _versionCode;

        public AndroidPlatformInfo(long version)
        {
            _versionCode = version;
        }

        public string AppVersion()
        {
            return _versionCode.ToString();
        }

        public string HttpUserAgent()
        {
            return "Wilma/2.1.android";
        }
    }
}
