/*
 * Applies bulk edits to saved timesheet files: each path is loaded into tasks, matching tasks are
 * changed in memory, and any file with a change is saved back. Tweak replaces a string in chosen
 * description fields after optional exact or substring filters, and can preview without saving.
 * ShiftStuff moves a leading format-length prefix from the task field to the details field for one
 * category. Both count files read and changed, and record the first and last changed file names
 * and paths.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    /// <summary>
    /// Is flags demand exact equality and Has flags demand a substring; a task must pass every
    /// enabled filter.
    /// </summary>
    public class TweakArgs
    {
        public bool PreviewOnly { get; set; }

        public HistoricalFilePaths Hfp { get; set; }

        public string From { get; set; }
        public string To { get; set; }

        public bool TweakCat { get; set; }
        public bool TweakTsk { get; set; }
        public bool TweakDet { get; set; }

        public bool CatIs { get; set; }
        public bool TskIs { get; set; }
        public bool DetIs { get; set; }

        public bool CatHas { get; set; }
        public bool TskHas { get; set; }
        public bool DetHas { get; set; }

        public string CatStr { get; set; }
        public string TskStr { get; set; }
        public string DetStr { get; set; }
    }

    public class TweakResults
    {       
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public int FileReadCount { get; set; }
        public int FileHitCount { get; set; }
        public string FirstHitFile { get; set; }
        public string LastHitFile { get; set; }

        public string FirstHitPath { get; set; }
        public string LastHitPath { get; set; }
    }

    public static class TimesheetTweaker
    {
        public static TweakResults Tweak(TweakArgs args)
        {
            TweakResults tr = new TweakResults();

            // An empty From fails before any file is read, since there would be nothing to
            // replace.
            if (string.IsNullOrEmpty( args.From))
            {
                tr.Success = false;
                tr.ErrorMessage ="No text to search for provided";
                return tr;
            }

            foreach (var path in args.Hfp.Paths)
            {
                tr.FileReadCount++;

                var tasks = TaskManager.LoadTasks(path);

                bool hit = false;
                // Category filters test ImpliedOrExplicitCategory, while the category replacement
                // below edits Desc1.
                foreach (var t in tasks)
                {
                    if (args.CatIs && t.ImpliedOrExplicitCategory != args.CatStr)
                    {
                        continue;
                    }

                    if (args.CatHas && !t.ImpliedOrExplicitCategory.Contains(args.CatStr))
                    {
                        continue;
                    }

                    if (args.TskIs && t.Desc2 != args.TskStr)
                    {
                        continue;
                    }

                    if (args.TskHas && !t.Desc2.Contains(args.TskStr))
                    {
                        continue;
                    }


                    if (args.DetIs && t.Desc3 != args.DetStr)
                    {
                        continue;
                    }

                    if (args.DetHas && !t.Desc3.Contains(args.DetStr))
                    {
                        continue;
                    }

                    // Replace changes every occurrence, e.g. From "QA" and To "Test" turn "QA then
                    // QA" into "Test then Test".
                    if (args.TweakCat)
                    {
                        if (t.Desc1.Contains(args.From))
                        {
                            hit = true;
                            t.Desc1 = t.Desc1.Replace(args.From, args.To);
                        }
                    }

                    if (args.TweakTsk)
                    {
                        if (t.Desc2.Contains(args.From))
                        {
                            hit = true;
                            t.Desc2 = t.Desc2.Replace(args.From, args.To);
                        }
                    }

                    if (args.TweakDet)
                    {
                        if (t.Desc3.Contains(args.From))
                        {
                            hit = true;
                            t.Desc3 = t.Desc3.Replace(args.From, args.To);
                        }
                    }
                }

                if (hit)
                {
                    tr.FileHitCount++;
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(path);

                    // Only the first changed file sets the First fields; the Last fields track
                    // each later one.
                    if (tr.FirstHitFile == null)
                    {
                        tr.FirstHitPath = path;
                        tr.FirstHitFile = fileName;
                    }

                    tr.LastHitFile = fileName;
                    tr.LastHitPath = path;

                    // In preview mode changed files are still counted but not saved.
                    if (!args.PreviewOnly)
                    {
                        TaskManager.SaveTasks(path, tasks);
                    }
                }
            }

            tr.Success = true;
            return tr;
        }
         

        public enum ShiftOperation { FromTaskToDetails}

        /// <summary>
        /// Has no preview mode: every changed file is saved. Any operation other than
        /// FromTaskToDetails returns an unsuccessful result.
        /// </summary>
        public static TweakResults ShiftStuff(ShiftOperation operation, 
            HistoricalFilePaths hfp, string category, string format)
        {
            if (operation == ShiftOperation.FromTaskToDetails)
            {
                //remove the format from the task and prepend it to details
                TweakResults tr = new TweakResults();

                foreach (var path in hfp.Paths)
                {
                    tr.FileReadCount++;

                    var tasks = TaskManager.LoadTasks(path);

                    bool hit = false;
                    foreach (var t in tasks)
                    {
                        if (t.ImpliedOrExplicitCategory != category)
                        {
                            continue;
                        }

                        string tsk = t.Desc2;
                        string alteredTsk = Utils.Transformation_formatExclusion(tsk, format);

                        // Tasks the transformation leaves unchanged are skipped and do not count
                        // as hits.
                        if (tsk == alteredTsk)
                        {
                            continue;
                        }

                        hit = true;

                        // Takes the first format.Length characters of the original task, e.g.
                        // "ABCD" from "ABCD rest" for a 4-character format, and prepends them to
                        // the details; a task shorter than the format makes Substring throw.
                        string formatIfItExisted = tsk.Substring(0, format.Length);

                        string newDetails = formatIfItExisted + t.Desc3;
                        t.Desc2 = alteredTsk;
                        t.Desc3 = newDetails;
                    }

                    if (hit)
                    {
                        tr.FileHitCount++;
                        string fileName = System.IO.Path.GetFileNameWithoutExtension(path);

                        if (tr.FirstHitFile == null)
                        {
                            tr.FirstHitPath = path;
                            tr.FirstHitFile = fileName;
                        }

                        tr.LastHitFile = fileName;
                        tr.LastHitPath = path;

                        TaskManager.SaveTasks(path, tasks);                        
                    }
                }

                tr.Success = true;
                return tr;
            }

            return new TweakResults() { Success = false, ErrorMessage = "Unknown operation" };
        }
    }
}
