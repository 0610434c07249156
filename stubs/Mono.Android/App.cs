// A stand-in for the Android API: the activity and its attribute.
using System;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label, Icon, Theme;
        public bool MainLauncher;
    }

    public class Activity : Android.Content.Context
    {
        protected virtual void OnCreate(Bundle bundle)
        {
        }

        public void SetContentView(int layoutResID)
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return null;
        }

        public void RunOnUiThread(Action action)
        {
        }
    }
}
