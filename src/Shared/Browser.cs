/*
 * Drives one WebView2 control, which must be created with InitBrowser before anything that touches
 * CoreWebView2 (request filters, navigation, InitDriver), and a DevTools context that InitDriver
 * makes for page queries. GetHtmlAsync and QuerySelector need that context and fail while Driver
 * is null. Waiting polls Driver.ReadyState until it reads "complete" or a deadline passes, and it
 * never throws on timeout. Before InitDriver, IsComplete reports true, so every wait returns at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin.Shared
{
    public class BrowserConfig
    {
        /// <summary>
        /// Milliseconds. WaitForNavigation falls back to this when it gets no positive timeout.
        /// </summary>
        public int DefaultTimeout { get; set; } = 30000;
        /// <summary>
        /// A percentage. SetZoom divides it by 100, so 150 gives a zoom factor of 1.5.
        /// </summary>
        public int Zoom { get; set; } = 100;
    }

    /// <summary>The page's browser: a WebView2 control and the DevTools driver over it.</summary>
    public class Browser
    {
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2();
        public BrowserConfig Cfg { get; } = new BrowserConfig();
        public WebView2DevToolsContext Driver { get; private set; }

        public Task InitBrowser() => WebView.EnsureCoreWebView2Async();

        public async Task InitDriver()
        {
            // A second call disposes the earlier context before replacing it. It reads
            // CoreWebView2, so InitBrowser must have finished first.
            if (Driver != null) await Driver.DisposeAsync();
            Driver = await WebView.CoreWebView2.CreateDevToolsContextAsync();
        }

        public void DisposeBrowser()
        {
            // The control is detached from its parent before disposal. When it was never added,
            // the null-conditional skips this step.
            WebView.Parent?.Controls.Remove(WebView);
            WebView.Dispose();
        }

        /// <summary>Blocks every request whose address contains one of the urls.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            var core = WebView.CoreWebView2;
            // Each non-blank entry is trimmed and wrapped in wildcards, so " ads.js " becomes the
            // filter "*ads.js*".
            foreach (var url in urls.Where(u => !u.IsEmpty())) core.AddWebResourceRequestedFilter("*" + url.Trim() + "*", context);
            // Every request that matches a filter is answered with an empty 403 response. Each
            // call subscribes one more handler.
            core.WebResourceRequested += (s, e) => e.Response = core.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }

        public Task NavigateToAsync(string url)
        {
            // Returns without waiting for the load. Callers that need the page use
            // NavigateAndWaitAsync or WaitForNavigation.
            WebView.CoreWebView2.Navigate(url);
            return Task.CompletedTask;
        }

        public async Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            await NavigateToAsync(url);
            // A timeoutMs of zero or less means Cfg.DefaultTimeout.
            await WaitForNavigation(timeoutMs);
        }

        public Task<string> ExecuteScriptAsync(string js) => WebView.ExecuteScriptAsync(js);

        public Task<string> GetHtmlAsync() => Driver.GetContentAsync();

        public Task<IHtmlDocument> GetHtmlPageAsync(string html) => new HtmlParser().ParseDocumentAsync(html);

        /// <summary>
        /// Blocks the calling thread until the query finishes. GetInnerTextIfExistAsync treats a
        /// null result as no match.
        /// </summary>
        public HtmlElement QuerySelector(string selector) => Driver.QuerySelectorAsync(selector).GetAwaiter().GetResult();

        public HtmlElement[] QuerySelectorAll(string selector) => Driver.QuerySelectorAllAsync(selector).GetAwaiter().GetResult();

        public async Task<string> GetInnerTextIfExistAsync(string selector)
        {
            var el = QuerySelector(selector);
            // A missing element gives "" rather than null, and found text is trimmed.
            return el == null ? "" : (await el.GetInnerTextAsync()).Trim();
        }

        /// <summary>Whether the page loaded.</summary>
        public async Task<(bool Result, string Msg)> GetSuccess()
        {
            // Waits up to the default timeout. When the page is still not complete, the result is
            // judged by the content below.
            await WaitForNavigation();
            // "Loaded" only means the driver returned non-null HTML. On failure, the message
            // carries the current address.
            var loaded = await GetHtmlAsync() != null;
            return (loaded, loaded ? "" : "Page not loaded: " + WebView.CoreWebView2.Source);
        }

        /// <summary>Hides the page elements (selector in the node's Tag) of unchecked nodes.</summary>
        public async Task CheckNodeTree(Dictionary<string, TreeNode> nodes)
        {
            // Only nodes that are unchecked and whose Tag is a string are used. Each Tag is placed
            // inside single quotes in the script as a CSS selector.
            foreach (var node in nodes.Values.Where(n => !n.Checked && n.Tag is string))
                await ExecuteScriptAsync($"document.querySelectorAll('{node.Tag}').forEach(e => e.style.display = 'none')");
        }

        public Task SetZoom()
        {
            WebView.ZoomFactor = Cfg.Zoom / 100d;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Waits for the full "complete" state, the same as after a navigation, with the default
        /// timeout.
        /// </summary>
        public Task WaitForDomReady() => WaitForNavigation();

        public async Task WaitForNavigation(int timeoutMs = 0)
        {
            // For example, timeoutMs 0 with DefaultTimeout 30000 polls every 50 ms for up to 30 s,
            // then returns quietly.
            var end = DateTime.Now.AddMilliseconds(timeoutMs > 0 ? timeoutMs : Cfg.DefaultTimeout);
            while (!IsComplete() && DateTime.Now < end) await Task.Delay(50);
        }

        public bool IsComplete() => Driver == null || Driver.ReadyState == "complete";

        public void GoBack() => WebView.GoBack();
    }
}
