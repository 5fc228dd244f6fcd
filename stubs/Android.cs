// A plain stand-in for the Android device and Mono.Android: only what src/ calls, and a Main.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity
    {
        private readonly Dictionary<int, object> mViews = new Dictionary<int, object>();

        protected virtual void OnCreate(OS.Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// Does nothing in this stub, unlike Android, which inflates the layout into the activity's
        /// views.
        /// </summary>
        public void SetContentView(int layoutResId)
        {
        }

        public T FindViewById<T>(int id) where T : new()
        {
            // In this stub, a missing id gives a new T that is kept for later calls; Android
            // returns null for an id it doesn't find.
            return (T)(mViews.TryGetValue(id, out object view) ? view : mViews[id] = new T());
        }

        public static void Main()
        {
            Type type = Assembly.GetExecutingAssembly().GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ActivityAttribute activity = type.GetCustomAttribute<ActivityAttribute>();
            Console.WriteLine(activity.Label + " " + activity.ScreenOrientation);
            ((Activity)Activator.CreateInstance(type)).OnCreate(null);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Webkit
{
    public class WebView
    {
        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
        }

        public void LoadUrl(string url)
        {
            Url = url;
            Console.WriteLine(url);
        }
    }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient
    {
    }
}
