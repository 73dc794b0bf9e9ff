// Hand-written stand-in for the resource designer class that the Android build generates from
// the app's resources (_Microsoft.Android.Resource.Designer.Resource); a later step generates it.
namespace _Microsoft.Android.Resource.Designer
{
    public class Resource
    {
    }
}
