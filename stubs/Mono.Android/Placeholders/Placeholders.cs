// Stand-in for the Android platform (Mono.Android): namespaces the app imports without naming a type in them.
// Each holds one empty placeholder type so that its using directive compiles.
namespace Android.Database { public static class Placeholder { } }
namespace Android.Database.Sqlite { public static class Placeholder { } }
namespace Android.Media { public static class Placeholder { } }
namespace Android.Nfc { public static class Placeholder { } }
namespace Android.Opengl { public static class Placeholder { } }
namespace Android.Hardware.Usb { public static class Placeholder { } }
namespace Java.Security { public static class Placeholder { } }
