/*
 * Fetches an RSS feed off the UI thread, turns the first item's title, description and publication
 * date into an HTML fragment, and shows it in a WebView, or shows an error page instead. OnCreate
 * makes the progress bar visible and starts the worker thread. The worker stores the result in
 * strDailyReadingsAll and posts one of two UI callbacks through RunOnUiThread, choosing by whether
 * the result is empty. Both callbacks hide the progress bar. exMessage is filled in by the catch
 * block and read only by onError.
 */
using System;
using System.Xml;
using System.Threading;

using Android;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;


namespace dailyreadings
{
    [Activity(Label = "Daily Readings", MainLauncher = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.NoTitleBar")]
    public class Activity1 : Activity
    {
        string strDailyReadingsAll;
        WebView wv;
        ProgressBar progressBar;
        string exMessage = "";

        public string getDailyReadings()   // typical format for date: Tue, 08 Sep 2015 02:29:01 PT
        {
            // Setting the DAILYREADINGS_FEED_URL environment variable replaces the built-in feed
            // address.
            var feedUrl = System.Environment.GetEnvironmentVariable("DAILYREADINGS_FEED_URL") ?? @"https://www.usccb.org/bible/readings/rss/";

            string result = "";

            try
            {
                using XmlTextReader reader = new XmlTextReader(feedUrl);
                // With a null resolver the reader does not fetch external resources such as DTDs.
                reader.XmlResolver = null;
                reader.Read();
                reader.MoveToContent();

                // Skips everything before the first item, including the channel's own title.
                while (!reader.EOF && reader.Name != "item")  
                    reader.Read();

                // Steps past the item start tag; the whitespace loop then lands on the first child
                // element, which is read as the title.
                reader.Read();

                while (reader.NodeType == XmlNodeType.Whitespace)
                    reader.Read();
                result += "<span style='font-size:medium'>" + "Daily Readings" + "<b><hr>" + htmlEncode(reader.ReadString()) + "</b></span>" + "<br>";

                // Each search also stops at EOF; if a tag is missing, ReadString returns an empty
                // string, so that part comes out blank rather than failing.
                while (!(reader.EOF) && reader.Name != "description")  
                    reader.Read();
                
                while (reader.NodeType == XmlNodeType.Whitespace)
                    reader.Read();
                // Unlike the title and date, the description is appended unescaped, so its markup
                // renders in the WebView.
                result += reader.ReadString();

                while (!(reader.EOF) && reader.Name != "pubDate")  // keep looping while reader is not at 'pubDate'
                    reader.Read();

                while (reader.NodeType == XmlNodeType.Whitespace)
                    reader.Read();
                result += "<hr>" + "<span style='font-size:x-small'>" + "Posted: " + "<b>" + htmlEncode(reader.ReadString()) + "</b><br>";

                result += "Author: " + "<b>" + "USCCB" + "</b><br><br>";
                result += "Developed by: " + "<a href='http://www.appmaker.example'>" + "<b>" + "appmaker.example" + "</b>" + "</a></span>";
            }
            catch (System.Exception)
            {
                // Any exception, from the network or from parsing, empties the result, and the
                // caller treats an empty result as failure; the message is appended, not replaced.
                exMessage += "- Cannot access your Daily Readings data. <b>Do you have a Network connection?</b>.<br>";
                result = "";
            }
            return result;
        }

        private static string htmlEncode(string text)
        {
            // Escapes <, >, &, " and ', so "A & B" becomes "A &amp; B"; a null argument yields an
            // empty string.
            return System.Security.SecurityElement.Escape(text ?? "");
        }

        protected override void OnCreate(Bundle bundle)
        {

            //enable the UI progressBar 

            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);

            wv = FindViewById<WebView>(Resource.Id.wv);
            progressBar = FindViewById<ProgressBar>(Resource.Id.pb);
            progressBar.Visibility = ViewStates.Visible;

            getDailyReadingsDataInBackgroundThread();

        }

        private void onSuccessfulDataRetrieved()     
        {
            progressBar.Visibility = ViewStates.Gone;
            wv.LoadDataWithBaseURL(null, strDailyReadingsAll, "text/html", "UTF-8", null);   
        }
        private void getDailyReadingsDataInBackgroundThread()    
        {
            // The network read runs here because Android forbids network access on the main
            // thread; the views are touched only through RunOnUiThread.
            var tr = new Thread(delegate ()
            {
                strDailyReadingsAll = getDailyReadings();    

                if (strDailyReadingsAll == "")  // show message and exMessage to end user
                    RunOnUiThread(() => onError());
                else
                    RunOnUiThread(() => onSuccessfulDataRetrieved());
            });
            tr.Start();
        }

        private void onError()
        {
            // Hide progress indicator
            progressBar.Visibility = ViewStates.Gone;

            // Display results to Webview
            string strError = "<span style='font-size:large;'>" + "<b>" + "Daily Readings" + "</b>" + "<br><br>" +
                              "Your Daily Readings cannot be retrieved for the following reasons:" +
                              "<br><br>" + exMessage + "<br>" +
                              "Please close and try again." + "</span>" + "<br><br>" +
                              "<span style='font-size:x-small;'>" +
                              "Developed by: <a href='http://www.appmaker.example'>appmaker.example</a>" +
                              "</span>";

            wv.LoadData(strError, "text/html", "UTF-8");
        }
    }

}
