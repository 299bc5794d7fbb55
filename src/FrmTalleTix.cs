/*
 * Scrapes a site through the embedded browser. GetList collects item links from the current page
 * without duplicate hrefs and then starts ScrollAndNextPage without awaiting it, so scrolling
 * continues after the list is returned. GetDetail goes through the saved action tree nodes: it
 * opens each item, runs the processing step, writes a spreadsheet row and appends the node's loop
 * text to the Cache file. A later run reads that file to skip nodes already done. ShowWaiting is
 * called between steps to pause and to wait for the page, and every loop stops once Working turns
 * false.
 */
using AngleSharp;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Obsalin.Shared.Customize;
using System.Linq;
using System.Security.Cryptography;
using Encoding = System.Text.Encoding;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public partial class FrmTalleTix : FrmWithCallBack
    {
        /// <summary>
        /// Scrolls once, then runs up to five more passes. Each pass calls ShowWaiting(1) before
        /// scrolling, which waits for the browser to report completion. A cleared Working flag ends
        /// the passes early.
        /// </summary>
        [DebuggerStepThrough]
        public async void ScrollAndNextPage()
        {
            await Browser.ExecuteScriptAsync(JavaScripts.ScrollPageToBottom);
            for (var i = 0; i < 5; i += 1)
            {
                if (!Working) break;

                ShowWaiting(1);

                // scroll ke bottom
                await Browser.ExecuteScriptAsync(JavaScripts.ScrollPageToBottom);

                FmAuto.ReportText($"Loading page {i + 1}");
            }
            FmAuto.ReportText("Finish loading page");
        }

        /// <summary>
        /// The while loop runs at most once because of the break at its end, so a call gathers
        /// links from a single page state. If the browser returns no HTML, the result is an empty
        /// list.
        /// </summary>
        [DebuggerStepThrough]
        public async Task<List<HtmlElement>> GetList()
        {
            // The delay is the label's own value, and ShowWaiting sleeps only when that same value
            // is above zero.
            ShowWaiting(LblWaitingBeforeStart.InvokeGet(x => x.NumValue));
            FmAuto.ReportText("Convert to html");

            var html = await Browser.GetHtmlAsync();
            if (html == null) return new List<HtmlElement>() { };
            var ListEl = new List<HtmlElement>();
            FmAuto.ReportText($"Start to Search {Elements.Item} element");

            var getDoc = await Browser.GetHtmlPageAsync(html);
            while (Working)
            {
                // cari list product
                var count = 0;
                // Elements are queried from the live browser, not from the fetched HTML.
                var els = Browser.QuerySelectorAll(Elements.Item).ToList();
                foreach (var el in els)
                {
                    var href = el.GetAttribute("href");
                    if (href.IsEmpty()) continue;
                    // Dedup is by exact href text. For example, with two anchors pointing at "/a",
                    // only the first is added, and count counts only newly added elements.
                    if (ListEl.Any(i => i.HasAttribute("href") && i.GetAttribute("href") == href)) continue;
                    ListEl.Add(el);
                    count += 1;
                }
                FmAuto.ReportText($"{count} elements founded");

                // Not awaited (async void), so this returns the list while scrolling is still
                // running.
                ScrollAndNextPage();
                break;
            }
            return ListEl;
        }

        /// <summary>
        /// Needs the Cache file to exist. An empty file deserializes to null and falls back to an
        /// empty list, which is the state this method leaves behind at its end.
        /// </summary>
        [DebuggerStepThrough]
        public async void GetDetail()
        {
            var sref = SaveToList.Nodes.Cast<TreeNode>().ToList();
            var cache = JsonConvert.DeserializeObject<List<string>>(await IOFile.ReadAllTextAsync(Cache)) ?? new List<string>();
            var iTotalItem = 0;

            ShowWaiting(LblWaitingBeforeStart.InvokeGet(x => x.NumValue));


            // Resume point: the Action node whose Name child matches the next-page script. If that
            // node's loop text is found at cache index k, the first k+1 nodes are skipped. For
            // example, a match at index 2 skips three nodes. When there is no match, iLast is -1
            // and every node is kept.
            var elLast = sref.FirstOrDefault(x => x.Text == "Action" && x.Nodes["Name"]?.Text == Scripts.AutomationNextPage.Ext());
            var iLast = cache.FindIndex(x => x == elLast?.Nodes[Constant.TxtIsLoop]?.Text);
            sref = iLast < 0 ? sref : sref.Skip(iLast + 1).ToList();


            // Returns before any work when the repeat count is zero or negative, so the cache file
            // is left untouched.
            if (FmAuto.iMethod <= 0) return;

            for (var i = 0; i < FmAuto.iMethod; i++)
            {
                if (!Working) break;

                // A failed browser check aborts the whole run without clearing the cache, so the
                // next run resumes.
                var sucs = await Browser.GetSuccess();
                if (!sucs.Result)
                {
                    FmAuto.ReportText(Message.TerjadiKesalahan);
                    FmAuto.ReportText(sucs.Msg);
                    return;
                }

                // disable element yang tdk di scrapping
                // Keyed by node Name; of nodes with the same name, the first is kept.
                var treenode = SaveToList.Nodes.GetAllTreeNodes(true).Select(b => new TreeNode
                {
                    Checked = b.Checked,
                    Text = b.Text,
                    Name = b.Name,
                    Tag = b.Tag,
                }).GroupBy(n => n.Name).ToDictionary(g => g.Key, g => g.First());

                await Browser.CheckNodeTree(treenode);

                // set variable
                var domain = Application.StartupPath + Path.DirectorySeparatorChar + FmAuto.Brand;
                // Output folders live under the startup path and brand. CreateDirectory does
                // nothing when a folder already exists.
                var imgPath = Path.Combine(domain, FmAuto.Outlet + "-images");
                var excelPath = Path.Combine(domain, FmAuto.Outlet + "-data");
                Directory.CreateDirectory(imgPath);
                Directory.CreateDirectory(excelPath);
                var iCount = 0;
                var itotal = i + 1;
                FmAuto.ReportText($"Item {itotal} of {FmAuto.iMethod}");

                foreach (var ie in sref)
                {
                    if (!Working) break;
                    // Per-node delay read from the node's waiting text. When the node or the text
                    // is missing, 2000 ms is used.
                    var showWaiting = ie?.Nodes[Constant.TxtWaitingBefore]?.Text?.ToInt(2000) ?? 2000;
                    ShowWaiting(showWaiting);

                    // If the item is not on the page, the reload script runs once and the query is
                    // retried. If it is still missing, this node is skipped, but the messages and
                    // the go-back below still run.
                    var el = Browser.QuerySelector(Elements.Item);
                    if (el is null)
                    {
                        await Scripts.Reload.RunScripAsync(Browser);
                        el = Browser.QuerySelector(Elements.Item);
                    }

                    if (el != null)
                    {

                        FmAuto.ReportText($"Detail to {itotal} of {FmAuto.iMethod}");


                        // The href is read before the click, because navigation replaces the
                        // element's page.
                        var href = el.GetAttribute("href");
                        await Scripts.GetDetailItem.RunScripAsync(Browser);


                        // click element
                        await el.ScrollIntoView();
                        el.SimulateClick();
                        await Browser.WaitForDomReady();
                        await Browser.WaitForNavigation();

                        iCount += 1;
                        if (!sref.Any(x => x.Text == "Action" && x.Nodes["Name"]?.Text == Scripts.Detail.Ext())) iCount += 1;

                        // set zoom wbrowser
                        if (FmAuto.TxtZoomBrowser > 10)
                            await Browser.SetZoom();


                        // process
                        var validProcess = await AxObject.Process(sref.ToList(), Browser, FmAuto);
                        // On a failed process the browser goes back and the node is not added to
                        // the cache.
                        if (!validProcess)
                        {
                            FmAuto.ReportText(Message.TerjadiKesalahan);
                            FmAuto.ReportText("Tidak mendapatkan Id Product");
                            Browser.GoBack();
                            continue;
                        }

                        // Export to excel
                        var name = await Browser.GetInnerTextIfExistAsync(Elements.Name);
                        // The file name depends only on the brand, so every item in the run
                        // targets the same workbook.
                        var fileexcel = Path.Combine(excelPath, (FmAuto.Brand + "-item.xlsx").CleaningFileName(true));
                        var logs = new List<LogChange> { new LogChange { Id = FmAuto.Id, Category = FmAuto.Brand, Sku = name, Url = href, Change = string.Empty } };
                        await logs.ToXlsx(fileexcel);
                        FmAuto.ReportText($"Set Excel {Message.Selesai}");
                        iTotalItem += 1;


                        // The node's loop text is the resume point that the lookup above reads.
                        cache.Add(ie?.Nodes[Constant.TxtIsLoop]?.Text ?? "");
                        // The cache is rewritten after each exported item, so an interrupted run
                        // keeps its progress.
                        await IOFile.WriteAllTextAsync(Cache, cache.ToJson());
                    }

                    FmAuto.ReportText($"Get data {FmAuto.Brand + "-" + FmAuto.Outlet} {Message.Selesai}");

                    // Without a next-page action in the list, the browser returns to the listing
                    // after each node.
                    FmAuto.ReportText($"Memulai Kembali");
                    // startagain
                    if (!sref.Any(x => x.Text == "Action" && x.Nodes["Name"]?.Text == Scripts.AutomationNextPage.Ext())) Browser.GoBack();
                }

            }

            if (FmAuto.iMethod > 0)
            {


                // Compares planned against exported counts. For example, iMethod 2 and iItem 10
                // with 15 exported gives "Total 20 dari 15 products".
                FmAuto.ReportText($"Total {FmAuto.iMethod * FmAuto.iItem} dari {iTotalItem} products");
                FmAuto.ReportText("Selesai");
            }
            // Clearing the cache after the loops means the next run starts from the first node.
            // This also happens when Working stopped the loops early.
            await IOFile.WriteAllTextAsync(Cache, string.Empty);
            AppBeep(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sleeps only when the waiting label value, Working and milliseconds are all positive. It
        /// then loops until the browser reports completion or Working turns false, reporting a
        /// message on every pass.
        /// </summary>
        public void ShowWaiting(int milliseconds)
        {
            // Runs on the UI thread, so the sleep blocks the form and the wait loop below pumps its
            // messages.
            Invoke(new Action(() =>
            {
                if (InvokeRequired) Refresh();

                var iWaiting = LblWaitingBeforeStart.InvokeGet(x => x.NumValue);
                if (iWaiting > 0 && Working && milliseconds > 0)
                {
                    Log?.AddData(ToolName, $"Waiting {milliseconds} miliseconds", "Waiting", !Working);
                    FmAuto.ReportText($"Waiting {milliseconds}");
                    Thread.Sleep(milliseconds);
                }

                while (!Browser.IsComplete())
                {
                    if (InvokeRequired)
                        Refresh();
                    else
                        Application.DoEvents();
                    if (!Working)
                        break;
                    FmAuto.ReportText(Message.TunggguSebentar + $" waiting {milliseconds} miliseconds");
                }

                // Counts each call that reaches this point, whether or not it slept.
                CountStart00 += 1;

            }));
        }

        /// <summary>
        /// Writes to the log control when one exists; otherwise nothing happens.
        /// </summary>
        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            Log?.AddData(ToolName, Message, Category, AddToDebug);
        }

        /// <summary>
        /// Copies every caption from the current translation, then lets the log and result views
        /// translate themselves if they exist. Call it again after changing the translation.
        /// </summary>
        public void TranslateForm()
        {
            var tr = TranslationConfig.Current;
            LblCategory.Text = tr.Category;
            LblLimitResults.Text = tr.LimitResults;
            LblData.Text = tr.Data;
            LblSaveToList.Text = tr.SaveToList;
            LblOptions.Text = tr.Options;
            IsDebug.Text = tr.IsDebug;
            IsLoadImages.Text = tr.IsLoadImages;
            BtnProses.Text = tr.Start;
            BtnContinue.Text = tr.Continue;
            BtnExportToExcel.Text = tr.ExportToExcel;
            BtnOtherOptions.Text = tr.OtherOptions;
            BtnActions.Text = tr.Actions;
            MnClearCache.Text = tr.ClearCache;
            MnTest.Text = tr.Test;

            TabProcess.Text = tr.Process;
            TabResult.Text = tr.Results;
            TabLogs.Text = tr.Logs;

            Log?.Translate();
            Result?.Translate();

        }
    }
}
