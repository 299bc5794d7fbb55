/*
 * Holds the plugin's shared static state and its default display texts. App keeps one form list
 * for the whole process and forwards debug messages, with a category, to System.Diagnostics.Trace.
 * TranslationConfig and CT derive from BaseConfig of their own type and expose every text as a
 * settable string property with an English default. Some texts carry a template token or a
 * trailing separator so that other values can be inserted into them or added after them.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The property is getter-only, so the list object itself cannot be swapped out, but any
        /// caller can add or remove forms. It is created once, when App is first used, and has no
        /// locking.
        /// </summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>
        /// Writes the message through Trace.WriteLine under the given category, so it reaches only
        /// the trace listeners set up for the process.
        /// </summary>
        public static void Debug(string message, string category) => Trace.WriteLine(message, category);
    }

    /// <summary>The texts of the plugin page; the grids take their column headers from here too.</summary>
    public class TranslationConfig : BaseConfig<TranslationConfig>
    {
        public const string UlpTeamI = "Info";
        /// <summary>
        /// SessionNotCompleted contains this exact token, so a replace on template_placeholder puts
        /// a value at that point; both strings must stay identical for the match to work.
        /// </summary>
        public const string template_placeholder = "{tool}";

        public string Category { get; set; } = "Category";
        public string LimitResults { get; set; } = "Limit Results";
        public string Data { get; set; } = "data";
        public string SaveToList { get; set; } = "Save To List";
        public string Options { get; set; } = "Other Options";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load Images";
        public string Start { get; set; } = "Start";
        public string Continue { get; set; } = "Continue";
        public string ExportToExcel { get; set; } = "Export To Excel";
        public string OtherOptions { get; set; } = "Other Options";
        public string Actions { get; set; } = "Actions";
        public string ClearCache { get; set; } = "Clear Cache";
        public string Test { get; set; } = "Test";
        public string Process { get; set; } = "Process";
        public string Results { get; set; } = "Results";
        public string Logs { get; set; } = "Logs";
        public string ConfimrmationMessage { get; set; } = "Confirmation";
        /// <summary>
        /// Holds the {tool} token of template_placeholder verbatim; rewording this text must keep
        /// that token intact.
        /// </summary>
        public string SessionNotCompleted { get; set; } = "The last {tool} session was not completed. Continue it?";
        public string ReadyToStart { get; set; } = "Ready to start";
        public string Successfully { get; set; } = "Successfully";
        public string NoResultStop { get; set; } = "No result, stopped";
        public string ReachedLimitList { get; set; } = "Reached the end of the list";
        /// <summary>
        /// Ends in a colon and a space, so a value appended directly reads "Reached the scroll
        /// limit: 5"; ReachedLimitTarget below follows the same pattern.
        /// </summary>
        public string ReachedLimitScroll { get; set; } = "Reached the scroll limit: ";
        public string ReachedLimitTarget { get; set; } = "Reached the target limit: ";
        /// <summary>
        /// The trailing space separates an appended number, as in "Go to page 3".
        /// </summary>
        public string GoToPage { get; set; } = "Go to page ";
        public string LinkNextPageNotFound { get; set; } = "Link to the next page not found";
        public string Time { get; set; } = "Time";
        public string Tool { get; set; } = "Tool";
        public string Message { get; set; } = "Message";
        public string ExtId { get; set; } = "Id";
        public string Phone { get; set; } = "Phone";
        public string Url { get; set; } = "Url";
        public string Keyword { get; set; } = "Keyword";
    }

    /// <summary>The texts of the settings dialog and the Start/Stop button.</summary>
    public class CT : BaseConfig<CT>
    {
        /// <summary>
        /// This is a separate property from TranslationConfig.Start, so changing one text leaves
        /// the other's default as it is.
        /// </summary>
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset default";
        public string PhoneInitial { get; set; } = "phone initials";
    }
}
