// A stand-in for the Android platform: src/ only imports Android.Views.Accessibility; this empty placeholder lets the using compile.
namespace Android.Views.Accessibility { public static class Placeholder { } }
