/*
 * Holds the row type for detail-pass exports, small async helpers that read or overwrite a whole
 * text file, and extension methods for strings, page elements and export to JSON or .xlsx. The
 * export runs on the thread pool so the caller's thread is not held while the workbook is built
 * and saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Newtonsoft.Json;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin.Shared
{
    /// <summary>One row written by the detail pass.</summary>
    public class LogChange
    {
        public string Id { get; set; }
        public string Category { get; set; }
        public string Sku { get; set; }
        public string Url { get; set; }
        public string Change { get; set; }
    }

    public static class IOFile
    {
        public static async Task<string> ReadAllTextAsync(string path)
        {
            using (var reader = new StreamReader(path))
                return await reader.ReadToEndAsync();
        }

        public static async Task WriteAllTextAsync(string path, string text)
        {
            // false overwrites an existing file and creates a missing one.
            using (var writer = new StreamWriter(path, false))
                await writer.WriteAsync(text);
        }
    }

    public static class Extensions
    {
        public static bool IsEmpty(this string text) => string.IsNullOrWhiteSpace(text);

        /// <summary>
        /// Any text that is not a whole int, null included, gives the fallback: "12a".ToInt(0) is
        /// 0.
        /// </summary>
        public static int ToInt(this string text, int defaultValue) => int.TryParse(text, out var value) ? value : defaultValue;

        public static string ToJson(this object value) => JsonConvert.SerializeObject(value);

        public static string CleaningFileName(this string name, bool replaceSpaces)
        {
            // Strips every character the file system forbids in names, e.g. "a/b c" becomes "ab
            // c", or "ab_c" when replaceSpaces is true.
            foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c.ToString(), "");
            return replaceSpaces ? name.Replace(' ', '_') : name;
        }

        public static Task ScrollIntoView(this HtmlElement element) => element.ScrollIntoViewIfNeededAsync();

        /// <summary>
        /// The click task is not awaited, so this returns before the click has finished.
        /// </summary>
        public static void SimulateClick(this HtmlElement element) => element.ClickAsync();

        /// <summary>Writes the list's rows to an .xlsx file, one column a property.</summary>
        public static Task ToXlsx<T>(this IEnumerable<T> list, string file) => Task.Run(() =>
        {
            using (var workbook = new XLWorkbook())
            {
                // InsertTable writes a header row of T's public properties at A1 and then one row
                // for each item.
                workbook.AddWorksheet("Data").Cell(1, 1).InsertTable(list);
                workbook.SaveAs(file);
            }
        });
    }
}
