// A stand-in for the Android host's launcher: starts the app's MainLauncher activity through the
// Mono.Android stand-in, prints the page that its WebView was given and its ProgressBar's visibility,
// and exits 1 when nothing was shown in time.
using System;
using Android.App;
using Android.Webkit;
using Android.Widget;
using dailyreadings;

var activity = Activity.Start(typeof(Activity1).Assembly);
var page = activity.FindViewById<WebView>(Resource.Id.wv).Page;
Console.WriteLine(page);
Console.WriteLine("ProgressBar: " + activity.FindViewById<ProgressBar>(Resource.Id.pb).Visibility);
return page == null ? 1 : 0;
