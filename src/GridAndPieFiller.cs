/*
 * Aggregates the hours of nonzero tasks across every file in a HistoricalFilePaths set, then shows
 * the sums as a table in a DataGridView and as a doughnut chart. Three entry points group at
 * different depths: by category, by task within one category, or by detail within one category and
 * task. Each builds two dictionaries with the same keys and totals: one of GridRow values for the
 * grid and one of plain decimals for the pie. doGrid and doPie then order, percent and render
 * them. Both use the same ordering rules, but only the pie folds slices under 3% together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.IO;

namespace TimesheetSidekick
{
    /// <summary>
    /// One grid row's aggregate: the group label, the distinct files that contributed hours, and
    /// the summed hours. Desc always equals the dictionary key it is stored under.
    /// </summary>
    public class GridRow
    {
        public string Desc { get; set; }
        /// <summary>
        /// Holds no duplicates because each Add is guarded by Contains. Its order follows the
        /// iteration of hfp.Paths, so First and Last in doGrid are the first and last files in
        /// which the key appeared.
        /// </summary>
        public List<string> FilePaths { get; set; }
        public decimal TotalHours { get; set; }
    }

    public static class GridAndPieFiller
    {
        /// <summary>
        /// Returns true only when the grid allows a single selection and selects whole rows; every
        /// other combination returns false. grid must not be null.
        /// </summary>
        public static bool GridPropertiesSanityCheck(DataGridView grid)
        {
            if (grid.MultiSelect)
            {
                return false;
            }
            if (grid.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Groups every nonzero task from all files by ImpliedOrExplicitCategory, so each category
        /// becomes one row and one slice.
        /// </summary>
        public static void DoCategories(
            HistoricalFilePaths hfp,
            DataGridView grid, Chart pie, GridOrder order,
            bool removeSegment1, bool removeSegment2, int? truncatePieLabel)
        {
            // Returns before the grid or pie is touched, so whatever they already show stays on
            // screen.
            if (hfp == null || hfp.Paths == null)
            {
                return;
            }
            var tally = new Dictionary<string, GridRow>();
            var tallyPie = new Dictionary<string, decimal>();
            foreach (var filePath in hfp.Paths)
            {
                List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(filePath, hfp);

                foreach (var tk in tasks)
                {
                    // Zero-hour tasks produce neither rows nor slices. Negative totals are still
                    // counted and can lower a group's sum.
                    if (tk.TotalHours != 0)
                    {
                        String cat = tk.ImpliedOrExplicitCategory;
                        var tag = cat;
                        decimal th = tk.TotalHours;
                        // Example: one category has 2 hours in file A and 3 in file B, giving one
                        // row with FilePaths [A, B] and a total of 5. A second task of that
                        // category in A adds its hours without listing A twice.
                        if (tally.ContainsKey(tag))
                        {
                            GridRow val = tally[tag];
                            if (!val.FilePaths.Contains(filePath))
                            {
                                val.FilePaths.Add(filePath);
                            }
                            val.TotalHours += th;
                        }
                        else
                        {
                            var vv = new GridRow();
                            vv.Desc = tag;
                            vv.FilePaths = new List<string>();
                            vv.FilePaths.Add(filePath);
                            vv.TotalHours = tk.TotalHours;
                            tally.Add(tag, vv);
                        }

                        // Mirrors the tally's totals under the same key, because doPie takes plain
                        // decimals rather than GridRow values.
                        if (tallyPie.ContainsKey(tag))
                        {
                            tallyPie[tag] += th;
                        }
                        else
                        {
                            tallyPie.Add(tag, th);
                        }
                    }
                }
            }

            // Grid first, then pie, both from the same sums. Each catches its own exceptions, so a
            // failure in one does not stop the other.
            doGrid(grid, tally, order);
            doPie(pie, tallyPie, order, removeSegment1, removeSegment2, truncatePieLabel);
        }
        /// <summary>
        /// Drills into one category, keeping only tasks whose ImpliedOrExplicitCategory equals
        /// category, and groups them by Desc2.
        /// </summary>
        public static void DoTasks(
            HistoricalFilePaths hfp, string category,
            DataGridView grid, Chart pie, GridOrder order,
            bool removeSegment1, bool removeSegment2, int? truncatePieLabel)
        {
            if (hfp == null || hfp.Paths == null)
            {
                return;
            }
            var tally = new Dictionary<string, GridRow>();
            var tallyPie = new Dictionary<string, decimal>();
            foreach (var filePath in hfp.Paths)
            {
                List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(filePath, hfp);

                foreach (var tk in tasks)
                {
                    if (tk.TotalHours != 0)
                    {
                        String cat = tk.ImpliedOrExplicitCategory;
                        // String == is an ordinal, case-sensitive comparison, so a category that
                        // differs only in case is left out.
                        if (cat == category)
                        {
                            String task = tk.Desc2;
                            String details = tk.Desc3;
                            var tag = task;
                            decimal th = tk.TotalHours;
                            if (tally.ContainsKey(tag))
                            {
                                GridRow val = tally[tag];
                                if (!val.FilePaths.Contains(filePath))
                                {
                                    val.FilePaths.Add(filePath);
                                }
                                val.TotalHours += th;
                            }
                            else
                            {
                                var vv = new GridRow();
                                vv.Desc = task;
                                vv.FilePaths = new List<string>();
                                vv.FilePaths.Add(filePath);
                                vv.TotalHours = tk.TotalHours;
                                tally.Add(tag, vv);
                            }

                            if (tallyPie.ContainsKey(task))
                            {
                                tallyPie[task] += th;
                            }
                            else
                            {
                                tallyPie.Add(task, th);
                            }
                        }
                    }
                }
            }

            doGrid(grid, tally, order);
            doPie(pie, tallyPie, order, removeSegment1, removeSegment2, truncatePieLabel);
        }
        /// <summary>
        /// Filters twice, on category and on Desc2 equal to taskName, then groups the survivors by
        /// Desc3. Tasks with the same details text under the chosen pair merge into one row.
        /// </summary>
        public static void DoDetails(
            HistoricalFilePaths hfp, string category, string taskName,
            DataGridView grid, Chart pie, GridOrder order,
            bool removeSegment1, bool removeSegment2, int? truncatePieLabel)
        {
            if (hfp == null || hfp.Paths == null)
            {
                return;
            }
            var tally = new Dictionary<string, GridRow>();
            var tallyPie = new Dictionary<string, decimal>();
            foreach (var filePath in hfp.Paths)
            {
                List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(filePath, hfp);

                foreach (var tk in tasks)
                {
                    if (tk.TotalHours != 0)
                    {
                        String cat = tk.ImpliedOrExplicitCategory;
                        if (cat == category)
                        {
                            String task = tk.Desc2;
                            if (task == taskName)
                            {

                                String details = tk.Desc3;
                                var tag = details;
                                decimal th = tk.TotalHours;
                                if (tally.ContainsKey(tag))
                                {
                                    GridRow val = tally[tag];
                                    if (!val.FilePaths.Contains(filePath))
                                    {
                                        val.FilePaths.Add(filePath);
                                    }
                                    val.TotalHours += th;
                                }
                                else
                                {
                                    var vv = new GridRow();
                                    vv.Desc = details;
                                    vv.FilePaths = new List<string>();
                                    vv.FilePaths.Add(filePath);
                                    vv.TotalHours = tk.TotalHours;
                                    tally.Add(tag, vv);
                                }

                                if (tallyPie.ContainsKey(details))
                                {
                                    tallyPie[details] += th;
                                }
                                else
                                {
                                    tallyPie.Add(details, th);
                                }
                            }
                        }
                    }
                }
            }

            doGrid(grid, tally, order);
            doPie(pie, tallyPie, order, removeSegment1, removeSegment2, truncatePieLabel);
        }
        /// <summary>
        /// Clears the grid and refills it with one row per key followed by a total row. All keys
        /// get their own row, whatever their size.
        /// </summary>
        private static void doGrid(DataGridView grid, Dictionary<string, GridRow> tally, GridOrder order)
        {
            try
            {

                // The sum of all group totals. Every percentage is taken relative to it.
                decimal denominator = 0;
                foreach (var kvp in tally)
                {
                    denominator += kvp.Value.TotalHours;
                }

                // The clear happens before the loop, so an exception partway through leaves a
                // partly filled grid behind the message box.
                grid.Rows.Clear();

                double d = 0;
                int c = 0;
                var list = tally.ToList<KeyValuePair<string, GridRow>>();
                // ByPercentage sorts by descending hours, which gives the same order as the
                // percentages. Alphabetical sorts by key with the default string comparer. Any
                // other value keeps the dictionary's own enumeration order.
                if (order == GridOrder.ByPercentage)
                {
                    list = tally.OrderByDescending(o => o.Value.TotalHours).ToList<KeyValuePair<string, GridRow>>();
                }
                if (order == GridOrder.Alphabetical)
                {
                    list = tally.OrderBy(o => o.Key).ToList<KeyValuePair<string, GridRow>>();
                }

                foreach (KeyValuePair<string, GridRow> kvp in list)
                {
                    bool m = false;
                    var p = 0;
                    // Decimal.Round rounds halves to even. With totals 10, 5 and 0.2 (denominator
                    // 15.2) the percentages are 66, 33 and 1, and an exact 2.5 would become 2. The
                    // rounded values need not add to 100. A zero denominator, possible when
                    // negative hours cancel, leaves every percentage at 0.
                    if (denominator != 0)
                    {
                        p = (int)Decimal.Round(kvp.Value.TotalHours / denominator * 100);
                    }
                    if (p < 3)
                    {
                        m = true;
                    }
                    double dd = (double)kvp.Value.TotalHours;
                    if (m)
                    {
                        d += dd;
                        c++;
                        String tg = kvp.Key;
                    }

                    var vv = kvp.Value;
                    // File names without extension, taken from the first and last entries of
                    // FilePaths in insertion order.
                    String oldest = Path.GetFileNameWithoutExtension(vv.FilePaths.First());
                    String neweest = Path.GetFileNameWithoutExtension(vv.FilePaths.Last());
                    // Cell order: description, hours, percent, number of files, first file name,
                    // last file name.
                    grid.Rows.Add(new object[] { vv.Desc, vv.TotalHours, p, vv.FilePaths.Count, oldest, neweest });
                }

                // The total row has a blank description and the denominator under hours, with its
                // other cells empty. It is added even when the tally is empty, and then shows 0.
                grid.Rows.Add(new object[] { "", denominator });
                grid.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                // Errors are only shown as a message and are not rethrown to the Do methods.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds the doughnut from the totals. Slices under 3% are merged, and each remaining
        /// point's Tag is set to its untransformed key.
        /// </summary>
        static private void doPie(Chart pie, Dictionary<string, decimal> pieData, GridOrder order,
            bool removeSegment1, bool removeSegment2, int? truncatePieLabel)
        {
            try
            {
                decimal denominator = 0;
                foreach (var kvp in pieData)
                {
                    denominator += kvp.Value;
                }

                List<double> vals = new List<double>();
                List<String> labs = new List<string>();
                double d = 0;
                int c = 0;
                String tg = null;
                String rt = null;
                // Uses the same ordering rules as doGrid, so slices follow the grid order, except
                // that small slices always end up last.
                var list = pieData.ToList<KeyValuePair<string, decimal>>();
                if (order == GridOrder.ByPercentage)
                {
                    list = pieData.OrderByDescending(o => o.Value).ToList<KeyValuePair<string, decimal>>();
                }
                if (order == GridOrder.Alphabetical)
                {
                    list = pieData.OrderBy(o => o.Key).ToList<KeyValuePair<string, decimal>>();
                }

                List<String> practicalValues = new List<string>();
                foreach (var kvp in list)
                {
                    // Only the displayed text is transformed. The original key goes into
                    // practicalValues in the same position, so later Tags hold the real key.
                    var tempLabel = Utils.ChartLabelTransformation_segAndTruncate(kvp.Key,
                        removeSegment1, removeSegment2, truncatePieLabel);
                    // A label that ends up empty is shown as "(unspecified)". The Tag still
                    // carries the original key.
                    if (tempLabel == "")
                    {
                        tempLabel = "(unspecified)";
                    }
                    bool m = false;
                    var p = 0;
                    if (denominator != 0)
                    {
                        p = (int)Decimal.Round(kvp.Value / denominator * 100);
                    }
                    // The test uses the rounded percent: 2.4% and 2.5% both round to 2 and are
                    // small, while 2.6% rounds to 3 and gets its own slice.
                    if (p < 3)
                    {
                        m = true;
                    }
                    double dd = (double)kvp.Value;
                    // Small slices are summed into d. The label and key of the last small slice
                    // seen are kept in case it turns out to be the only one.
                    if (m)
                    {
                        d += dd;
                        c++;
                        tg = tempLabel;
                        rt = kvp.Key;
                    }
                    else
                    {
                        labs.Add(tempLabel);
                        vals.Add(dd);
                        practicalValues.Add(kvp.Key);
                    }
                }
                // Example: totals 10, 0.2 and 0.1 (denominator 10.3) give 97, 2 and 1 percent. The
                // two small ones make c = 2, so one "Other" slice of 0.3 is appended. Had only 0.2
                // been small, it would be appended with its own label and key.
                if (c == 1)
                {
                    labs.Add(tg);
                    vals.Add(d);
                    practicalValues.Add(rt);
                }
                if (c > 1)
                {
                    // "Other" gets no entry in practicalValues, so its point is left without a
                    // Tag.
                    labs.Add("Other");
                    vals.Add(d);
                }

                // Labels are bound as X values and hours as Y values. labs and vals always have
                // the same length, while practicalValues is one shorter when "Other" is present.
                pie.Series["Series1"].Points.DataBindXY(labs, vals);

                int cc = 0;
                // Tags are assigned by position. Because practicalValues runs parallel to labs up
                // to "Other", the guard stops before "Other" and each earlier point gets its own
                // key.
                foreach (DataPoint dp in pie.Series[0].Points)
                {
                    if (practicalValues.Count > cc)
                    {
                        dp.Tag = practicalValues[cc];
                    }
                    cc++;
                }

                // The chart type and drawing style are set again after every bind.
                pie.Series["Series1"].ChartType = SeriesChartType.Doughnut;
                pie.Series["Series1"]["PieDrawingStyle"] = "Default";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
