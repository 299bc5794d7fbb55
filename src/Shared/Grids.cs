/*
 * Shows a list of rows in a read-only grid that fills its parent. After each binding, the column
 * headers are renamed from TranslationConfig. LogGrid appends a log entry, optionally echoes it to
 * App.Debug, and rebinds so the new row shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>A grid that shows a list of rows, its column headers from TranslationConfig.</summary>
    public class DataGrid<T> : DataGridView
    {
        public DataGrid()
        {
            Dock = DockStyle.Fill;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataBindingComplete += (s, e) => Translate();
        }

        public List<T> Datas { get; set; } = new List<T>();

        /// <summary>Set true: the grid shows Datas again.</summary>
        public bool AdaPerubahan
        {
            set
            {
                if (!value) return;
                // Binds a fresh copy each time, so the DataSource reference changes and the grid
                // redraws. false does nothing.
                DataSource = Datas.ToList();
            }
        }

        public void Translate()
        {
            foreach (DataGridViewColumn column in Columns)
                column.HeaderText = typeof(TranslationConfig).GetProperty(column.DataPropertyName)?.GetValue(TranslationConfig.Current) as string ?? column.DataPropertyName;
        }
    }

    public class LogGrid : DataGrid<Log>
    {
        public void AddData(string tool, string message, string category, bool addToDebug)
        {
            Datas.Add(new Log { Time = DateTime.Now, Tool = tool, Message = message, Category = category });
            if (addToDebug) App.Debug(message, category);
            AdaPerubahan = true;
        }
    }

    public class ResultGrid : DataGrid<Lead>
    {
    }
}
