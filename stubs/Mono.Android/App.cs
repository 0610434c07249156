// A stand-in for the Android API: the activity and its attribute, with the host's part that starts an
// activity, inflates its layout and runs its UI thread's queue.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.OS;
using Android.Views;
using Android.Webkit;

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
        readonly List<View> views = new List<View>();
        readonly BlockingCollection<Action> uiQueue = new BlockingCollection<Action>();

        /// <summary>
        /// Starts the activity of the app marked MainLauncher as Android does, on the calling thread, which
        /// then runs the UI thread's queue until a WebView has been given a page, for at most 60 seconds.
        /// </summary>
        public static Activity Start(Assembly app)
        {
            var type = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.OnCreate(null);
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (!activity.views.OfType<WebView>().Any(w => w.Page != null)
                   && activity.uiQueue.TryTake(out var action, TimeSpan.FromTicks(Math.Max(0, (deadline - DateTime.UtcNow).Ticks))))
                action();
            return activity;
        }

        protected virtual void OnCreate(Bundle bundle)
        {
        }

        public void SetContentView(int layoutResID)
        {
            var resource = GetType().Namespace + ".Resource+";
            var app = GetType().Assembly;
            var ids = app.GetType(resource + "Id");
            var name = app.GetType(resource + "Layout").GetFields().First(f => (int)f.GetValue(null) == layoutResID).Name;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var layout = XDocument.Load(Path.Combine(Path.GetDirectoryName(app.Location), "Resources", "layout", name + ".axml"));
            foreach (var element in layout.Descendants().Where(e => e.Attribute(android + "id") != null))
            {
                var viewType = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == element.Name.LocalName && typeof(View).IsAssignableFrom(t))
                               ?? throw new InvalidOperationException("No view class " + element.Name.LocalName);
                var view = (View)Activator.CreateInstance(viewType);
                view.Id = (int)ids.GetField(element.Attribute(android + "id").Value.Split('/')[1]).GetValue(null);
                views.Add(view);
            }
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)views.Find(v => v.Id == id);
        }

        public void RunOnUiThread(Action action)
        {
            uiQueue.Add(action);
        }
    }
}
