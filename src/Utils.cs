/*
 * Helpers that parse hour values and format them to one decimal place, and that reshape text
 * labels by stripping a patterned prefix, dropping chosen " - " segments and truncating to a
 * maximum length.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Resources;

namespace TimesheetSidekick
{
    public static class Utils
	{
		/// <summary>
		/// decimal.Round defaults to banker's rounding, so "2.25" gives 2.2. An empty string counts
		/// as zero and succeeds, while null or whitespace returns false.
		/// </summary>
		public static bool DecimalTryParseAndRound(string s, out decimal d)
		{
			//if we can convert the given string to a decimal,
			//round it
			if (decimal.TryParse(s, out d))
			{
				d = decimal.Round(d, 1);
				return true;
			}

            //if we still can't convert the given string to a decimal,
            //but it is a blank string, return d as 0
            if (s == "")
            {
                d = 0;
                return true;
            }

            //otherwise, return false
			return false;
        }

        public static string TimeString(decimal time)
        {
            // Zero shows as blank. Other values use culture formatting with one decimal, e.g.
            // 1234.5 as "1,234.5" in en-US.
            if (time == 0) { return ""; }
            return time.ToString("N1");
        }

        /// <summary>
        /// Removes a leading prefix that matches the pattern: '#' matches a digit or a literal '#',
        /// 'A' matches any letter, and any other character matches only itself. For example,
        /// "12-Admin" with "##-" gives "Admin". A mismatch or a string that is too short returns
        /// the input unchanged.
        /// </summary>
        public static string Transformation_formatExclusion(string original, string prefixExclusionFormat)
        {
            if (string.IsNullOrEmpty(original)) { return original; }
            if (original.Length < prefixExclusionFormat.Length) { return original; }

            for (int i = 0; i < prefixExclusionFormat.Length; i++)
            {
                char charOriginal = original[i];
                char charFormat = prefixExclusionFormat[i];

                if (charFormat == '#')
                {
                    if (charOriginal != charFormat && !char.IsDigit(charOriginal)) { return original; }
                }
                else if (charFormat == 'A')
                {
                    if (!char.IsLetter(charOriginal)) { return original; }
                }
                else
                {
                    if (charOriginal != charFormat) { return original; }
                }
            }

            return original.Substring(prefixExclusionFormat.Length);
        }

        /// <summary>
        /// Joins segments with " - ", keeping the first and second only when requested but always
        /// keeping the third onward. If that yields nothing, it falls back to the last non-empty
        /// segment.
        /// </summary>
        private static string compileSegs(string[] segs, bool include1, bool include2)
        {
            string chartLabel = ""; 

            if (include1 && segs.Count() > 0)
            {
                chartLabel += segs[0];
            }

            if (include2 && segs.Count() > 1)
            {
                if (chartLabel.Length > 0)
                {
                    chartLabel += " - ";
                }
                chartLabel += segs[1];
            }

            if (segs.Count() > 2)
            {
                for (int i = 2; i < segs.Count(); i++)
                {
                    if (chartLabel.Length > 0)
                    {
                        chartLabel += " - ";
                    }
                    chartLabel += segs[i];
                }
            }

            // For example, "Project - Task" with both segments removed yields "", so the label
            // becomes "Task".
            if (chartLabel.Length == 0)
            {
                for (int i = segs.Count(); i > 0; i--)
                {
                    if (segs[i - 1].Length > 0)
                    {
                        chartLabel = segs[i - 1];
                        break;
                    }
                }
            }

            return chartLabel;
        }

        /// <summary>
        /// Rebuilds the label only when a segment is removed, e.g. "A - B - C" without segment 1
        /// gives "B - C". It then cuts the label to truncatePieLabel characters; a null limit
        /// leaves the length as it is.
        /// </summary>
        public static string ChartLabelTransformation_segAndTruncate(string original, bool removeSegment1, bool removeSegment2, int? truncatePieLabel)
        {
            string chartLabel = original;
            string[] segs = original.Split(new string[] { " - " }, StringSplitOptions.None);

            if (removeSegment1 || removeSegment2)
            {
                chartLabel = compileSegs(segs, !removeSegment1, !removeSegment2);
            }

            if (truncatePieLabel != null && chartLabel.Length > truncatePieLabel)
            {
                chartLabel = chartLabel.Substring(0, (int)truncatePieLabel);
            }

            return chartLabel;
        }
	}
}
