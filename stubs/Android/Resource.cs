// Stand-in for the Android framework's own resources (android.R) and permission names (android.Manifest).
namespace Android
{
    /// <summary>
    /// Only the few framework resources and permission names listed here exist in this stub;
    /// Android's android.R and android.Manifest.permission define many more, so referring to any
    /// other name does not compile.
    /// </summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 0x0102002c;
            public const int List = 0x0102000a;
            public const int Text1 = 0x01020014;
        }

        public sealed class Layout
        {
            public const int SimpleDropDownItem1Line = 0x0109000a;
            public const int SimpleListItem1 = 0x01090003;
            public const int SimpleListItemMultipleChoice = 0x01090010;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
            public const int SimpleSpinnerItem = 0x01090008;
        }

        public sealed class Drawable
        {
            public const int IcMenuGallery = 0x01080070;
            public const int IcMenuReportImage = 0x01080073;
            public const int StatIconError = 0x01080078;
        }

        public sealed class Color
        {
            public const int HoloBlueLight = 0x01060012;
        }

        public sealed class Style
        {
            public const int ThemeLightNoTitleBarFullscreen = 0x0103000b;
        }

        public sealed class Animation
        {
            public const int SlideInLeft = 0x010a0002;
        }

        public sealed class String
        {
            public const int Ok = 0x0104000a;
        }
    }

    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string LocationHardware = "android.permission.LOCATION_HARDWARE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
