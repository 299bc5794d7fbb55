/*
 * Runs one pass of a paging loop over a list page shown in the WebView2 browser held by Driver,
 * steered by flags and counters on Session. Unless scrolling is already stopped, it waits a random
 * number of seconds, then ends the run through GetList and GetDetail when no list item is found or
 * ScrollKe exceeds 1000, and otherwise scrolls the first item into view. It then reads the list
 * and calls GetResult. After that it either stops at the target limit or on the last page, or
 * clicks the next-page link and waits again. If scrolling is still allowed at the end it calls
 * ScrollAndNextPage, and any exception is logged with the last step number reached and stops the
 * scrape.
 */
using Mapster;
using Obsalin.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;
namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        /// <summary>
        /// Being async void, its exceptions cannot reach a caller, so the catch block below is the
        /// only handler, and callers cannot await the end of the pass.
        /// </summary>
        private async void LAllGroupsOfOne_Tick()
        {
            // index holds the last step reached, so a log entry such as "18:..." shows that the
            // failure came at or after the next-page lookup and before step 20.
            int index = 0;
            try
            {
                index = 1;
                Session.LastProcess = nameof(LAllGroupsOfOne_Tick);
                index = 2;
                if (!Session.IsStopScroll)
                {
                    index = 3;
                    // rdm is a count of seconds: ShowWaiting gets it as is and Task.Delay gets it
                    // times 1000, so a draw of 4 waits 4000 ms.
                    int rdm = new RandomGenerator().RandomNumber(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                    ShowWaiting(rdm);
                    await Task.Delay(rdm * 1000);
                    index = 8;
                    HtmlElement element = await WebView2Helper.FindElementSafe(Driver, "div.archive-list li.clearfix", true);
                    if (element == null)
                    {
                        index = 9;
                        Session.IsStopScroll = true;
                        AddLog(Sunny.UI.BaseConfig<TranslationConfig>.Current.ReachedLimitList, "ퟓퟴ\uD7FCퟵ", true);
                        await GetList();
                        GetDetail();
                        return;
                    }
                    index = 10;
                    // ScrollKe is reset to 1 on each page change below. Once it passes 1000, the
                    // run ends the same way as when no list item is found.
                    if (Session.ScrollKe > 1000)
                    {
                        index = 11;
                        Session.IsStopScroll = true;
                        AddLog($"{Sunny.UI.BaseConfig<TranslationConfig>.Current.ReachedLimitScroll}{Session.ScrollKe}", "땠땇땏땆", true);
                        await GetList();
                        GetDetail();
                        return;
                    }
                    // Checked after the wait, so a stop set during the delay ends the pass before
                    // the page is touched.
                    if (!Session.IsProcessing)
                    {
                        return;
                    }
                    index = 12;
                    if (element != null)
                    {
                        await element.ScrollIntoViewIfNeededAsync();
                    }
                }
                index = 13;
                // When IsStopScroll was already true, the wait and first-item checks above are
                // skipped and the pass comes straight here.
                List<HtmlElement> elements = await GetList();
                int count = elements.Count;
                if (Session.IsDebug)
                {
                    AddLog(string.Format("⟝⟬⟪⟨➭⟶➽⟰➭➠➭⟶➼⟰➭⟨⟡⟨⟠⟨⟣⟹⟾➭➠➭⟜⟸⟨⟸⟨➭⟶➿⟰➭⟩⟬⟹⟬", Session.Page, count, Session.Targets.Count), "贖贱费贰", true);
                }
                index = 14;
                if (count > 0)
                {
                    index = 15;
                    await GetResult();
                    if (!Session.IsProcessing)
                    {
                        return;
                    }
                    index = 16;
                    HtmlElement lastElement = elements.LastOrDefault();
                    if (lastElement != null)
                    {
                        await lastElement.ScrollIntoViewIfNeededAsync();
                    }
                    index = 17;
                    // With a limit of 50 and 50 targets collected, scrolling stops, GetDetail runs
                    // and no further page is opened.
                    if (!(Session.Targets.Count < Session.TargetLimit))
                    {
                        Session.IsStopScroll = true;
                        AddLog($"{Sunny.UI.BaseConfig<TranslationConfig>.Current.ReachedLimitTarget}{Session.TargetLimit}{Sunny.UI.BaseConfig<TranslationConfig>.Current.Data}", "⡮⡉⡁⡈", true);
                        GetDetail();
                        return;
                    }
                    index = 18;
                    HtmlElement nextPage = await WebView2Helper.FindElementSafe(Driver, "li.next-page a", true);
                    // A missing next-page link is treated as the last page: scrolling stops and
                    // GetDetail runs.
                    if (nextPage == null)
                    {
                        Session.IsStopScroll = true;
                        GetDetail();
                        return;
                    }
                    index = 20;
                    if (count >= 1)
                    {
                        // Page is advanced and ScrollKe reset before the wait and click, so the
                        // log below names the page about to be opened.
                        Session.Page++;
                        Session.ScrollKe = 1;
                        index = 21;
                        if (nextPage != null)
                        {
                            index = 22;
                            int rdm = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                            ShowWaiting(rdm);
                            await Task.Delay(rdm * 1000);
                            if (!Session.IsProcessing)
                            {
                                return;
                            }
                            index = 23;
                            AddLog($"{Sunny.UI.BaseConfig<TranslationConfig>.Current.GoToPage}{Session.Page}", "", true);
                            await nextPage.ScrollIntoViewIfNeededAsync();
                            await nextPage.ClickAsync();
                            index = 24;
                            // A second random wait from the same next-page range follows the click
                            // before the pass goes on.
                            int rdmAfterClick = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                            ShowWaiting(rdmAfterClick);
                            await Task.Delay(rdmAfterClick * 1000);
                        }
                        else
                        {
                            AddLog(Sunny.UI.BaseConfig<TranslationConfig>.Current.LinkNextPageNotFound, "碢碅碍碄", true);
                        }
                    }
                }
                else
                {
                    // An empty list stops the whole scrape through StopScrape instead of moving on
                    // to GetDetail.
                    Session.IsStopScroll = true;
                    AddLog(Sunny.UI.BaseConfig<TranslationConfig>.Current.NoResultStop, "몺몝몕몜", true);
                    StopScrape();
                }
                index = 25;
                // Only reached when no branch returned early, and ScrollAndNextPage runs only if
                // nothing above set IsStopScroll.
                if (!Session.IsStopScroll)
                {
                    ScrollAndNextPage();
                }
            }
            catch (Exception ex)
            {
                AddLog($"{index}:{ex.Message}", "⢧⢐⢐⢍⢐", true);
                StopScrape();
            }
        }

    }
}
