using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>The state of one run, and its progress reports.</summary>
    public class Automation
    {
        private readonly Action<string> report;
        private string lastText;

        public Automation(Action<string> report) => this.report = report;

        public int iMethod { get; set; }
        public int iItem { get; set; }
        public string Brand { get; set; }
        public string Outlet { get; set; }
        public string Id { get; set; }
        public int TxtZoomBrowser { get; set; }

        /// <summary>Reports a text once; the same text again in a row is not repeated.</summary>
        public void ReportText(string text)
        {
            if (text == lastText) return;
            lastText = text;
            report(text);
        }
    }

    public static class AxObject
    {
        /// <summary>Reads the open detail page: its id is the last number in the page's address.</summary>
        public static Task<bool> Process(List<TreeNode> nodes, Browser browser, Automation auto)
        {
            var match = Regex.Match(browser.WebView.Source?.AbsolutePath ?? "", @"(\d+)\D*$");
            auto.Id = match.Success ? match.Groups[1].Value : null;
            return Task.FromResult(match.Success);
        }
    }

    public enum Scripts
    {
        AutomationNextPage,
        Reload,
        GetDetailItem,
        Detail
    }

    public static class ScriptsExtensions
    {
        /// <summary>The step's name as it stands in a tree node.</summary>
        public static string Ext(this Scripts script) => script.ToString();

        public static async Task RunScripAsync(this Scripts script, Browser browser)
        {
            if (script == Scripts.Reload) browser.WebView.Reload();
            await browser.WaitForNavigation();
        }
    }

    public static class Elements
    {
        public const string Item = "div.archive-list li.clearfix a";
        public const string Name = "h1.item-name";
    }

    public static class JavaScripts
    {
        public const string ScrollPageToBottom = "window.scrollTo(0, document.body.scrollHeight);";
    }

    public static class Constant
    {
        public const string TxtIsLoop = "IsLoop";
        public const string TxtWaitingBefore = "WaitingBefore";
    }
}

namespace Obsalin
{
    /// <summary>The run's report texts; in Obsalin itself, so that it is not taken for System.Windows.Forms.Message.</summary>
    public static class Message
    {
        public const string TerjadiKesalahan = "Terjadi kesalahan";
        public const string Selesai = "selesai";
        public const string TunggguSebentar = "Tunggu sebentar";
    }
}
