/*
 * Holds the mutable state of one collection session. The constructor gives every field a starting
 * value, and SetData later replaces the result and log lists in one step while refreshing the
 * update time.
 */
using System;
using System.Collections.Generic;

namespace Obsalin;

public class AppSession
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string LastProcess { get; set; }
    public string SearchKeyword { get; set; }
    public string Category { get; set; }
    public int TargetLimit { get; set; }
    public bool IsDebug { get; set; }
    public bool IsLoadImage { get; set; }
    public int Page { get; set; }
    public int ScrollKe { get; set; }
    public bool IsProcessing { get; set; }
    public bool IsStopScroll { get; set; }
    public AppSettings Cfg { get; set; }
    public  List<LeadTarget> Targets { get; set; }
    public  List<Lead> Results { get; set; }
    public List<Log> Logs { get; set; }
    public List<string> ListIds { get; set; }
    public List<string> ListIdsStr { get; set; }
    public int JmlInsert { get; set; }
    public int JmlUpdate { get; set; }
    public int JmlIgnored { get; set; }
    public DateTime LastUpdate { get; set; }

    /// <summary>
    /// Only code, name and cfg come from the caller. Page and ScrollKe start at 1, TargetLimit at
    /// 10, the strings empty, the counters at zero, and every list empty rather than null.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg)
    {
        Code = code;
        Name = name;
        LastProcess = "";
        SearchKeyword = "";
        Category = "";
        TargetLimit = 10;
        IsDebug = false;
        IsLoadImage = false;
        Page = 1;
        ScrollKe = 1;
        IsProcessing = false;
        IsStopScroll = false;
        Cfg = cfg;
        Targets = new();
        Results = new();
        Logs = new();
        ListIds = new();
        ListIdsStr = new();
        JmlInsert = 0;
        JmlUpdate = 0;
        JmlIgnored = 0;
        // Stamped in UTC, as SetData also does, so both timestamps compare directly.
        LastUpdate = DateTime.UtcNow;
    }

    /// <summary>
    /// Replaces Results and Logs instead of appending, so earlier entries are dropped and the
    /// session holds the caller's own list objects. Passing null leaves that field null. Targets,
    /// the id lists and the counters are not touched.
    /// </summary>
    public void SetData(List<Lead> results, List<Log> logs)
    {
        Results = results;
        Logs = logs;
        LastUpdate = DateTime.UtcNow;
    }

}
