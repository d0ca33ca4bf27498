// A stand-in for the Android platform: src/ only imports Android.Views.Animations; this empty placeholder lets the using compile.
namespace Android.Views.Animations { public static class Placeholder { } }
