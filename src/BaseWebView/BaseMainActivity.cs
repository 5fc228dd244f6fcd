using Android.App;
using Android.OS;
using Android.Webkit;
using PELREVIA;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace BaseWebView
{
    /// <summary>
    /// Shows the site in a WebView; the subclass sets the fields in its constructor.
    /// </summary>
    public class BaseMainActivity : Activity
    {
        protected string mPhotoPath;
        protected string mDefaultAction;
        protected string mFileNameForLog;
        protected bool mUseLog;
        protected List<string> mDefaultUrlList;
        protected string mFirstPage;

        /// <summary>
        /// Opens mFirstPage of the first mirror whose mDefaultAction answers, else of the first.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);
            WebView webView = FindViewById<WebView>(Resource.Id.webView1);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new WebViewClient());
            string opened = mDefaultUrlList[0];
            using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
            foreach (string mirror in mDefaultUrlList)
            {
                try
                {
                    if ((await client.GetAsync(mirror + mDefaultAction)).IsSuccessStatusCode)
                    {
                        opened = mirror;
                        break;
                    }
                }
                catch
                {
                    // The next mirror is asked.
                }
            }
            webView.LoadUrl(opened + mFirstPage);
        }
    }
}
