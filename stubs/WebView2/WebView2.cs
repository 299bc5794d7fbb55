// Stand-in for the WebView2 browser control (a Windows-only renderer) and for WebView2.DevTools.Dom
// (not served here). Pages (http:// and file://) are fetched and parsed with AngleSharp off the UI
// thread; there is a back history, element queries run on the loaded document, a click on an
// element that is or lies in an anchor follows its href, request filters can block a load, and no
// JavaScript runs: ExecuteScriptAsync answers "null".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }
        public Uri Source => CoreWebView2?.Source is { Length: > 0 } s ? new Uri(s) : null;
        public double ZoomFactor { get; set; } = 1;
        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(this);
                // Raised synchronously inside the call, whereas WebView2 creates its environment
                // asynchronously and raises this event later.
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
            }
            return Task.CompletedTask;
        }

        public void Stop() => CoreWebView2?.Stop();
        public void Reload() => CoreWebView2?.Reload();
        public void GoBack() => CoreWebView2?.GoBack();
        public Task<string> ExecuteScriptAsync(string script) => Task.FromResult("null");

        internal void RaiseNavigationCompleted(bool success)
        {
            var e = new CoreWebView2NavigationCompletedEventArgs { IsSuccess = success };
            void raise()
            {
                Invalidate();
                NavigationCompleted?.Invoke(this, e);
            }
            if (IsHandleCreated && !IsDisposed) BeginInvoke((Action)raise);
            else raise();
        }

        /// <summary>Shows the page's address and text in place of a rendered page.</summary>
        protected override void OnPaint(PaintEventArgs e) =>
            TextRenderer.DrawText(e.Graphics, CoreWebView2?.Source + "\n\n" + CoreWebView2?.Document?.Body?.TextContent, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All, Document, Image, Script }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs { public bool IsSuccess { get; } = true; }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs { public bool IsSuccess { get; internal set; } }

    public class CoreWebView2WebResourceRequest { public string Uri { get; internal set; } }

    public class CoreWebView2WebResourceResponse { public int StatusCode { get; internal set; } }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceRequest Request { get; internal set; }
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2Environment
    {
        /// <summary>
        /// Only the status code is kept; content, reason phrase and headers are dropped. WebView2
        /// serves them as the response.
        /// </summary>
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
            => new CoreWebView2WebResourceResponse { StatusCode = statusCode };
    }

    /// <summary>The stand-in keeps no cookies or cache, so there is nothing to clear.</summary>
    public class CoreWebView2Profile
    {
        public Task ClearBrowsingDataAsync() => Task.CompletedTask;
    }

    public class CoreWebView2
    {
        static readonly HttpClient Http = new HttpClient();
        readonly WinForms.WebView2 view;
        readonly List<string> filters = new List<string>();
        readonly Stack<string> History = new Stack<string>();
        int loadId;

        internal CoreWebView2(WinForms.WebView2 view)
        {
            this.view = view;
        }

        public string Source { get; private set; } = "";
        public CoreWebView2Profile Profile { get; } = new CoreWebView2Profile();
        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
        internal IDocument Document { get; private set; }
        internal string ReadyState { get; private set; } = "complete";

        /// <summary>
        /// The context argument is ignored, so each filter applies to every load. WebView2 matches
        /// only requests of the given resource context.
        /// </summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context) => filters.Add(uri);

        public void Navigate(string uri)
        {
            if (Source.Length > 0 && Document != null) History.Push(Source);
            Load(uri);
        }

        public void GoBack()
        {
            if (History.Count > 0) Load(History.Pop());
        }

        public void Reload() => Load(Source);

        public void Stop()
        {
            loadId++;
            ReadyState = "complete";
        }

        void Load(string uri)
        {
            var id = ++loadId;
            ReadyState = "loading";
            Task.Run(async () =>
            {
                IDocument doc = null;
                var address = uri;
                try
                {
                    var e = new CoreWebView2WebResourceRequestedEventArgs { Request = new CoreWebView2WebResourceRequest { Uri = uri } };
                    if (filters.Any(f => Matches(uri, f))) WebResourceRequested?.Invoke(this, e);
                    if (e.Response == null)
                    {
                        string html;
                        // An invalid address fails quietly through the catch below and gives a
                        // failed navigation, where WebView2's Navigate throws ArgumentException.
                        var u = new Uri(uri);
                        if (u.IsFile)
                        {
                            var path = u.LocalPath;
                            if (Directory.Exists(path)) { path = Path.Combine(path, "index.html"); address = uri.TrimEnd('/') + "/"; }
                            html = File.ReadAllText(path);
                        }
                        else
                        {
                            var response = await Http.GetAsync(u);
                            response.EnsureSuccessStatusCode();
                            address = response.RequestMessage.RequestUri.ToString();
                            html = await response.Content.ReadAsStringAsync();
                        }
                        doc = await BrowsingContext.New(Configuration.Default).OpenAsync(r => r.Content(html).Address(address));
                    }
                }
                catch (Exception)
                {
                    doc = null;
                }
                if (id != loadId) return;
                Document = doc;
                Source = address;
                ReadyState = "complete";
                view.RaiseNavigationCompleted(doc != null);
            });
        }

        static bool Matches(string uri, string pattern) =>
            Regex.IsMatch(uri, "^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
    }
}

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 core) => Task.FromResult(new WebView2DevToolsContext(core));
    }

    public class WebView2DevToolsContext
    {
        internal readonly CoreWebView2 Core;
        internal WebView2DevToolsContext(CoreWebView2 core) => Core = core;

        public string ReadyState => Core.ReadyState;
        public Task<string> GetContentAsync() => Task.FromResult(Core.Document?.DocumentElement?.OuterHtml);
        public Task<HtmlElement> QuerySelectorAsync(string selector) => Task.FromResult(HtmlElement.Wrap(Core.Document?.QuerySelector(selector), Core));
        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector) =>
            Task.FromResult(Core.Document?.QuerySelectorAll(selector).Select(e => HtmlElement.Wrap(e, Core)).ToArray() ?? new HtmlElement[0]);
        public Task DisposeAsync() => Task.CompletedTask;
    }

    public class Element
    {
        internal IElement Node;
        internal CoreWebView2 Core;

        public string GetAttribute(string name) => Node.GetAttribute(name);
        public bool HasAttribute(string name) => Node.HasAttribute(name);
        public Task<string> GetOuterHtmlAsync() => Task.FromResult(Node.OuterHtml);
        /// <summary>
        /// Returns TextContent, which includes hidden and script text and no layout line breaks,
        /// unlike the innerText a real browser computes.
        /// </summary>
        public Task<string> GetInnerTextAsync() => Task.FromResult(Node.TextContent);
        public Task<HtmlElement> QuerySelectorAsync(string selector) => Task.FromResult(HtmlElement.Wrap(Node.QuerySelector(selector), Core));
        public Task ScrollIntoViewIfNeededAsync() => Task.CompletedTask;

        public Task ClickAsync()
        {
            // Only anchor navigation is imitated. A real DevTools click dispatches mouse events,
            // so it runs page handlers and can submit forms.
            if ((Node as IHtmlAnchorElement ?? Node.Closest("a") as IHtmlAnchorElement)?.Href is { Length: > 0 } href) Core.Navigate(href);
            return Task.CompletedTask;
        }
    }

    public class HtmlElement : Element
    {
        internal static HtmlElement Wrap(IElement node, CoreWebView2 core) => node == null ? null : new HtmlElement { Node = node, Core = core };
    }
}
