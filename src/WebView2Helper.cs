/*
 * Wraps DevTools element queries so errors become null or an empty array, and logs them to
 * App.Debug unless told to stay silent. WaitElementsSafe turns a one-off query into polling
 * against a deadline. The file also reads an element's text with a fallback, clears browsing data
 * while returning the current address, and draws random numbers from a shared, locked generator.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.WinForms;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public static class WebView2Helper
    {
        /// <summary>The first match, or null; never throws.</summary>
        public static async Task<HtmlElement> FindElementSafe(WebView2DevToolsContext driver, string selector, bool silent)
        {
            try
            {
                return await driver.QuerySelectorAsync(selector);
            }
            catch (Exception ex)
            {
                // silent only suppresses the debug line; null is returned either way.
                if (!silent) App.Debug($"FindElementSafe({selector}): {ex.Message}", "WebView2Helper");
                return null;
            }
        }

        /// <summary>Polls until the selector matches or the time is out; an empty array then.</summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(WebView2DevToolsContext driver, string selector, bool silent, int timeoutMs)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                try
                {
                    var elements = await driver.QuerySelectorAllAsync(selector);
                    // Returns the first non-empty result, or whatever the last query gave once the
                    // deadline has passed, possibly empty. For example, timeoutMs 1000 with 200 ms
                    // pauses allows about five or six tries.
                    if (elements.Length > 0 || DateTime.Now >= end) return elements;
                }
                catch (Exception ex)
                {
                    if (!silent) App.Debug($"WaitElementsSafe({selector}): {ex.Message}", "WebView2Helper");
                    // An error before the deadline is retried after the pause, not returned.
                    if (DateTime.Now >= end) return new HtmlElement[0];
                }
                await Task.Delay(200);
            }
        }

        public static async Task<string> GetText(Element element, string defaultValue)
        {
            // Null text, or text that is blank after trimming, gives the default value.
            var text = (await element.GetInnerTextAsync())?.Trim();
            return string.IsNullOrEmpty(text) ? defaultValue : text;
        }

        /// <summary>Clears the browsing data and returns the page's address, to load it again.</summary>
        public static async Task<string> ClearCache(Microsoft.Web.WebView2.WinForms.WebView2 webView)
        {
            await webView.CoreWebView2.Profile.ClearBrowsingDataAsync();
            // The address is read after clearing and is null when no page is loaded.
            return webView.Source?.ToString();
        }
    }

    public class RandomGenerator
    {
        private static readonly Random Random = new Random();

        /// <summary>A whole number from min to max, both included.</summary>
        public int RandomNumber(int min, int max)
        {
            // One Random is shared, so calls are locked, because Random is not thread-safe. Next
            // excludes its upper bound, hence the +1. RandomNumber(1,3) gives 1 to 3, and
            // RandomNumber(5,3) always gives 5.
            lock (Random) return Random.Next(min, Math.Max(min, max) + 1);
        }
    }
}
