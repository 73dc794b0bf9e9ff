// The usings that the .NET for Android SDK adds to every app project.
global using Android.App;
global using Android.Widget;
global using Bundle = Android.OS.Bundle;
