/*
 * Reads the list entries of the open page and turns those with a contact number into targets.
 * GetResult waits for the entry elements and keeps each one's outer HTML in LstStr, in the same
 * order as the element list. It then walks the entries until the target limit is reached. For each
 * entry it finds the image in the parsed HTML and the contact in the live element. A running step
 * number tells the error log where a failure happened. The cache handler asks the user first, then
 * clears the WebView2 cache and navigates to the address that the clear returns.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using ListViewItem = System.Windows.Forms.ListViewItem;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;
using Element = WebView2.DevTools.Dom.Element;

namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        #region 事件处理

        /// <summary>
        /// Returns every entry element found, not only those that became targets; the test menu
        /// compares the two counts.
        /// </summary>
        private async Task<List<HtmlElement>> GetResult()
        {
            int step = 0;
            var lst = new List<HtmlElement>();
            try
            {
                step = 1;
                Session.LastProcess = $"";
                // LstStr is rebuilt on each call; index i below relies on it holding one HTML
                // string per element in lst, in the same order.
                LstStr.Clear();
                step = 2;
                HtmlElement[] elements = await WebView2Helper.WaitElementsSafe(Driver, $"div.jsx-845643680.out-main > div ", true, Browser.Cfg.DefaultTimeout);
                if (elements.Length > 0)
                {
                    foreach (HtmlElement element in elements)
                    {
                        string text = await element.GetOuterHtmlAsync();
                        // Entries with empty outer HTML are left out of both lists together, which
                        // keeps their indexes aligned.
                        if (!string.IsNullOrEmpty(text))
                        {
                            LstStr.Add(text);
                            lst.Add(element);
                        }
                    }
                }

                step = 3;
                if (lst.Count == 0)
                {
                    // With no entries, the method returns early and leaves Session.Targets and
                    // LastUpdate untouched.
                    AddLog(BaseConfig<TranslationConfig>.Current.NoResultStop, $"未获取到线索信息, 请重试", true);
                    return lst;
                }

                step = 4;
                int i = 0;
                foreach (HtmlElement element in lst)
                {
                    step = 5;
                    // The limit is checked before each entry. For example, with a limit of 10 and
                    // 8 targets already held, at most 2 more are added.
                    if (Session.Targets.Count >= Session.TargetLimit)
                        break;

                    step = 6;
                    string phone = "";
                    // The saved HTML is parsed locally to find the image. The contact text still
                    // comes from the live element below.
                    var doc = Parser.ParseDocument(LstStr[i]);
                    i++;
                    step = 7;
                    var m = doc.GetElementsByTagName("img");
                    string nextUrl = null;
                    // An entry without an img gets no phone and is skipped, so nextUrl is always
                    // set whenever phone is non-empty.
                    if (m.Length > 0)
                    {
                        step = 8;
                        nextUrl = m[0].GetAttribute("src");
                        step = 9;
                        Element? el = await element.QuerySelectorAsync($"span.jsx-845643680.contact");
                        if (el is not null)
                            phone = await WebView2Helper.GetText(el, "");
                        step = 10;
                    }

                    if (!string.IsNullOrEmpty(phone))
                    {
                        // The external id comes from the image address through SplitBeforeLast and
                        // SplitLast, and it is the key for duplicates.
                        var extId = nextUrl.SplitBeforeLast("/").SplitLast(@"_", false);
                        // A target whose ExtId is already held is not added a second time.
                        if ( Session.Targets.Where(it => it.ExtId == extId).Count() == 0)
                        {
                            Session.Targets.Add(new LeadTarget(extId, phone, nextUrl, ToolCode, Session.SearchKeyword));
                        }
                    }
                }

                // Set only when the whole pass finishes without an exception.
                Session.LastUpdate = DateTime.Now;

            }
            catch (Exception ex)
            {
                // The step number shows which stage threw. Elements collected before the throw are
                // still returned.
                AddLog(string.Format("获取这一次的id :{0}, 内容: {1}", step, ex.Message), "", true);
            }
            return lst;
        }

        /// <summary>
        /// Wired both to WebView2 initialization and to the Clear cache menu. Either way it asks
        /// first and clears only on yes.
        /// </summary>
        protected async void webView21_CoreWebView2InitializationCompleted(object? sender, EventArgs e)
        {
            bool result =  this.ShowAskDialog("清除缓存", "清除缓存将有助于用户感知已有登录态，由于稳定性造成的系统级阻断，可尝试清除缓存进行登录操作（清除缓存将导致用户未登录）。", UIStyle.Orange, false);
            if(result) {

                var str = await WebView2Helper.ClearCache(Browser.WebView);
                // An empty return from ClearCache shows no tip and causes no navigation.
                if (!string.IsNullOrEmpty(str))
                {
                    UIMessageTip.ShowOk(BaseConfig<TranslationConfig>.Current.Successfully);
                    await Browser.NavigateToAsync(str);
                }
            }
        }

        #endregion
    }
}
