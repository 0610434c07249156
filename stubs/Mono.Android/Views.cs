// A stand-in for the Android API: the views and the few types whose namespaces the app names.
using System;
using System.Threading;

namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
    }
}

namespace Android.Runtime
{
    public interface IJavaObject
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible,
        Gone
    }

    public class View
    {
        readonly Thread uiThread = Thread.CurrentThread;
        ViewStates visibility;

        public int Id { get; set; }
        public ViewStates Visibility { get => visibility; set { CheckThread(); visibility = value; } }

        /// <summary>As on Android, only the UI thread, which created the view, may change it.</summary>
        protected void CheckThread()
        {
            if (Thread.CurrentThread != uiThread)
                throw new InvalidOperationException("Only the UI thread may change a view");
        }
    }
}

namespace Android.Widget
{
    public class ProgressBar : Android.Views.View
    {
    }
}

namespace Android.Webkit
{
    /// <summary>Keeps the page it was last given and renders nothing: it is no browser.</summary>
    public class WebView : Android.Views.View
    {
        public string Page { get; private set; }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            CheckThread();
            Page = data;
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            LoadDataWithBaseURL(null, data, mimeType, encoding, null);
        }
    }
}
