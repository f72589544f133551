/*
 * Test fixture that pairs a local HTTP server with a private working folder. The constructor picks
 * a free loopback port, starts HttpListener and its serving loop on a background task. It then
 * creates a random temp folder and makes it both the current directory and the FolderPath setting,
 * so relative files such as rss.db and downloads land there. Tests register bodies in Files, or
 * build RSS with Feed. Dispose closes the listener, restores the directory and deletes the folder.
 * WaitFor lets UI tests await background work while pumping messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// Tests share the working directory and the settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace uPodcast.Tests
{
    /// <summary>
    /// Serves feeds and episodes on 127.0.0.1, and gives each test a temporary working directory
    /// that is also the download folder.
    /// </summary>
    public class FeedServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Captured before the constructor changes the current directory; Dispose restores it.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Keys are URL paths without the leading slash, for example "news.xml".
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string Prefix;

        public FeedServer()
        {
            // Port 0 lets the operating system pick a free port; the probe is stopped so
            // HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Prefix);
            listener.Start();
            Task.Run(() => Serve());

            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            Properties.Settings.Default.FolderPath = Folder;
        }

        public string Feed(string path, string title, params string[] episodes)
        {
            // Title and episode names are inserted as raw text. Each episode gets the enclosure
            // Prefix + name + ".mp3", so "First" points at "First.mp3", which is served only if a
            // test adds it to Files.
            Files[path] = Encoding.UTF8.GetBytes("<rss version=\"2.0\"><channel><title>" + title + "</title>"
                + string.Concat(episodes.Select(e => "<item><title>" + e + "</title><enclosure url=\"" + Prefix + e + ".mp3\" /></item>"))
                + "</channel></rss>");
            return Prefix + path;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                Task.Run(() =>
                {
                    byte[] body;
                    // "/news.xml" becomes "news.xml"; AbsolutePath excludes the query, so
                    // "episode.mp3?id=1" serves "episode.mp3".
                    var path = context.Request.Url.AbsolutePath.TrimStart('/');
                    if (!Files.TryGetValue(path, out body))
                    {
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                        return;
                    }
                    context.Response.ContentLength64 = body.Length;
                    try
                    {
                        // Files named slow* trickle out over about ten seconds.
                        var chunk = path.StartsWith("slow") ? body.Length / 100 : body.Length;
                        for (int i = 0; i < body.Length; i += chunk)
                        {
                            context.Response.OutputStream.Write(body, i, Math.Min(chunk, body.Length - i));
                            Thread.Sleep(path.StartsWith("slow") ? 100 : 0);
                        }
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        // The client stopped reading.
                    }
                });
            }
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds or ten seconds pass.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // Checks the condition once more after the deadline, so a late success still counts. A
            // timeout returns false instead of throwing, and WaitFor(() => false) therefore waits
            // the full ten seconds.
            var end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets Invoke calls and timer ticks aimed at this thread run while the
                // test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public void Dispose()
        {
            listener.Close();
            Environment.CurrentDirectory = previousDirectory;
            // The recursive delete also removes rss.db and any downloaded episodes.
            Directory.Delete(Folder, true);
        }
    }
}
