using System;

namespace Obsalin
{
    /// <summary>A saved target.</summary>
    public class Lead
    {
        public string ExtId { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }
    }

    /// <summary>A target found on a list page; saved as a <see cref="Lead"/>.</summary>
    public class LeadTarget : Lead
    {
        public LeadTarget(string extId, string phone, string url, string toolCode, string keyword)
        {
            ExtId = extId;
            Phone = phone;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }
    }

    /// <summary>One row of the log.</summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Tool { get; set; }
        public string Message { get; set; }
        public string Category { get; set; }
    }
}
