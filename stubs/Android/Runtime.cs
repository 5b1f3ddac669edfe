// Stand-in for Android's Xamarin runtime (Android.Runtime): what the app's generated code calls.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
