// A stand-in for the Android API: the views and the few types whose namespaces the app names.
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
        public ViewStates Visibility { get; set; }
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
    public class WebView : Android.Views.View
    {
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
        }
    }
}
