/*
 * Runs the activity's startup against a local HTTP listener and checks which mirror the WebView
 * loads. The test borrows a free port, answers 200 only to some paths, points mDefaultUrlList at
 * it, calls OnCreate and polls the WebView's Url.
 */
using Android.Webkit;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace PELREVIA.Tests
{
    /// <summary>
    /// MainActivity, its mirrors here: port 0 refuses, ok paths answer.
    /// </summary>
    public class MainActivityTests : MainActivity
    {
        [Theory]
        [InlineData(2, ":0", ":{0}/no", ":{0}/ok", ":{0}/2/ok")]
        [InlineData(0, ":0", ":{0}/no")]
        public async Task OpensFirstMirrorThatAnswers(int opened, params string[] mirrors)
        {
            // Binding port 0 makes the system pick a free port, which is read and released so the
            // listener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    context.Response.StatusCode = context.Request.RawUrl.EndsWith("ok/d/PELREVIA.html") ? 200 : 404;
                    context.Response.Close();
                }
            });
            mDefaultUrlList = mirrors.Select(m => "http://127.0.0.1" + string.Format(m, port)).ToList();
            OnCreate(null);
            WebView webView = FindViewById<WebView>(Resource.Id.webView1);
            // OnCreate is async void and can't be awaited, so Url is polled up to 100 times at 100
            // ms, about ten seconds.
            for (int i = 0; i < 100 && webView.Url == null; i++)
            {
                await Task.Delay(100);
            }
            Assert.Equal(mDefaultUrlList[opened] + "/Home/Home", webView.Url);
        }
    }
}
