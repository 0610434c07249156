using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using dailyreadings;
using Xunit;

// Both tests set DAILYREADINGS_FEED_URL, so they stay in one class, whose tests xunit runs one at a time.
public class Activity1Tests
{
    /// <summary>
    /// Sets the feed address before Start, which creates the activity, runs OnCreate on this thread
    /// and drains the UI queue for up to 60 seconds. The page is null if nothing was shown in that
    /// time.
    /// </summary>
    static (string page, ViewStates spinner) Open(string feed)
    {
        Environment.SetEnvironmentVariable("DAILYREADINGS_FEED_URL", feed);
        var activity = Activity.Start(typeof(Activity1).Assembly);
        return (activity.FindViewById<WebView>(Resource.Id.wv).Page, activity.FindViewById<ProgressBar>(Resource.Id.pb).Visibility);
    }

    [Fact]
    public void ShowsTheFirstItemOfTheFeed()
    {
        var feed = Path.GetTempFileName();
        File.WriteAllText(feed, """
            <rss version="2.0">
              <channel>
                <title>The Channel</title>
                <description>About the channel</description>
                <item>
                  <title>Bread &amp; Wine</title>
                  <description>&lt;p&gt;First reading&lt;/p&gt;</description>
                  <pubDate>Sun, 13 Dec 2026</pubDate>
                </item>
                <item>
                  <title>Yesterday</title>
                  <description>Second reading</description>
                  <pubDate>Sat, 12 Dec 2026</pubDate>
                </item>
              </channel>
            </rss>
            """);

        var (page, spinner) = Open(feed);

        Assert.Contains("<hr>Bread &amp; Wine</b>", page);
        Assert.Contains("<p>First reading</p>", page);
        Assert.Contains("Posted: <b>Sun, 13 Dec 2026</b>", page);
        // Only the first item should be shown, so neither the channel's title nor the second item
        // may appear.
        Assert.DoesNotContain("The Channel", page);
        Assert.DoesNotContain("Yesterday", page);
        Assert.Equal(ViewStates.Gone, spinner);
    }

    [Fact]
    public void ShowsTheErrorPageWhenTheFeedCannotBeRead()
    {
        // Port 0 lets the OS pick a free port. Stopping the listener at once leaves that port with
        // nothing listening.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        var (page, spinner) = Open($"http://127.0.0.1:{port}/rss/");

        Assert.Contains("Cannot access your Daily Readings data", page);
        Assert.Equal(ViewStates.Gone, spinner);
    }
}
