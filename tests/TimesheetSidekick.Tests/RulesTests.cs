/*
 * Checks the pure helpers with fixed inputs. These cover one-decimal parsing and prefix and
 * chart-label shortening in Utils, and the date and year-quarter-month readers of DateTimeParser.
 * They also cover the row colours ColorManager gives for each scheme and intensity.
 */
using System;
using System.Drawing;
using Xunit;

namespace TimesheetSidekick.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// 2.25 becomes 2.2 and 2.35 becomes 2.4, so a 5 in the second decimal goes to the even
        /// neighbour. A blank counts as a parsed zero, while text fails and leaves 0.
        /// </summary>
        [Theory]
        [InlineData("2.25", true, 2.2)]
        [InlineData("2.35", true, 2.4)]
        [InlineData("", true, 0)]
        [InlineData("abc", false, 0)]
        public void DecimalTryParseAndRound_RoundsToOneDecimalAndTakesBlankAsZero(string text, bool ok, double expected)
        {
            decimal d;
            Assert.Equal(ok, Utils.DecimalTryParseAndRound(text, out d));
            Assert.Equal((decimal)expected, d);
        }

        /// <summary>
        /// In these cases a letter stands where the format has A, and a digit or # where it has #.
        /// A mismatch, or a text shorter than the format, comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("PR-12 Build", "AA-##", " Build")]
        [InlineData("PR-#2 Build", "AA-##", " Build")]
        [InlineData("P1-12 Build", "AA-##", "P1-12 Build")]
        [InlineData("PR-1x Build", "AA-##", "PR-1x Build")]
        [InlineData("PR-1", "AA-##", "PR-1")]
        public void Transformation_formatExclusion_StripsOnlyAMatchingPrefix(string original, string format, string expected)
        {
            Assert.Equal(expected, Utils.Transformation_formatExclusion(original, format));
        }

        /// <summary>
        /// Segments are split on " - ". remove1 drops the first segment and remove2 the second,
        /// then truncate keeps that many characters. With only two segments and both flags set, "B"
        /// still remains.
        /// </summary>
        [Theory]
        [InlineData("A - B - C", true, false, null, "B - C")]
        [InlineData("A - B - C", false, true, null, "A - C")]
        [InlineData("A - B", true, true, null, "B")]
        [InlineData("Alpha - Beta", false, false, 3, "Alp")]
        public void ChartLabelTransformation_segAndTruncate_DropsSegmentsThenTruncates(string original, bool remove1, bool remove2, int? truncate, string expected)
        {
            Assert.Equal(expected, Utils.ChartLabelTransformation_segAndTruncate(original, remove1, remove2, truncate));
        }
    }

    public class DateTimeParserTests
    {
        /// <summary>
        /// Takes a four-digit year with an optional two-digit month and day, and missing parts
        /// become 1. A blank leaves the date as it was and still returns true.
        /// </summary>
        [Theory]
        [InlineData("2017", "2017-01-01")]
        [InlineData("2017-08", "2017-08-01")]
        [InlineData("2017-08-15", "2017-08-15")]
        [InlineData("", "2000-05-05")]
        public void AcceptedForms_SetTheDateOrLeaveItAlone(string text, string expected)
        {
            DateTime dt = new DateTime(2000, 5, 5);
            string err = null;
            Assert.True(DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD(text, ref dt, ref err));
            Assert.Equal(DateTime.Parse(expected), dt);
            Assert.Null(err);
        }

        /// <summary>
        /// Refuses a two-digit year, a one-digit month, slashes, 30 February and a three-digit day.
        /// Each time the error names the YYYY-MM-DD form.
        /// </summary>
        [Theory]
        [InlineData("17")]
        [InlineData("2017-8")]
        [InlineData("2017/08/01")]
        [InlineData("2017-02-30")]
        [InlineData("2017-08-011")]
        public void RefusedForms_GiveTheUsageMessage(string text)
        {
            DateTime dt = new DateTime(2000, 5, 5);
            string err = null;
            Assert.False(DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD(text, ref dt, ref err));
            Assert.Contains("YYYY-MM-DD", err);
        }

        /// <summary>
        /// A year alone gives January, and quarter n gives month 3n − 2, so Q3 gives July. Month
        /// names or their first letters give that month. A two-digit year or trailing text gives
        /// null.
        /// </summary>
        [Theory]
        [InlineData("2018", "2018-01", true, false)]
        [InlineData("2018-Q3", "2018-07", false, true)]
        [InlineData("Q3 2018", "2018-07", false, true)]
        [InlineData("2018-08", "2018-08", false, false)]
        [InlineData("2018-August", "2018-08", false, false)]
        [InlineData("2018 Au", "2018-08", false, false)]
        [InlineData("Aug 17", null, false, false)]
        [InlineData("2018-08 x", null, false, false)]
        public void TryToNormalize_YQM_As_YYYY_dash_MM_ReadsYearQuarterAndMonth(string text, string expected, bool isYear, bool isQuarter)
        {
            bool year = false;
            bool quarter = false;
            Assert.Equal(expected, DateTimeParser.TryToNormalize_YQM_As_YYYY_dash_MM(text, ref year, ref quarter));
            Assert.Equal(isYear, year);
            Assert.Equal(isQuarter, quarter);
        }

        [Fact]
        public void TryToNormalize_YQM_WithoutAYear_TakesTheCurrentYear()
        {
            bool year = false;
            bool quarter = false;
            string y = DateTime.Now.ToString("yyyy");
            // With no year the current one is used. Q4 gives 3 × 4 − 2 = 10.
            Assert.Equal(y + "-10", DateTimeParser.TryToNormalize_YQM_As_YYYY_dash_MM("Q4", ref year, ref quarter));
            Assert.True(quarter);
            Assert.Equal(y + "-03", DateTimeParser.TryToNormalize_YQM_As_YYYY_dash_MM("Mar", ref year, ref quarter));
            // A bare number is read as a month.
            Assert.Equal(y + "-08", DateTimeParser.TryToNormalize_YQM_As_YYYY_dash_MM("8", ref year, ref quarter));
        }
    }

    public class ColorManagerTests
    {
        [Fact]
        public void Ledger3_CyclesThreeColoursWithWhiteBetween()
        {
            // Indexes 0, 2 and 4 take the three colours in order, index 1 is white, and index 6
            // repeats index 0.
            var cm = new ColorManager(ColorScheme.Ledger3, ColorName.Green, ColorName.Ivory, ColorName.Lavender, ColorIntensity.Medium);
            Assert.Equal(Color.FromArgb(220, 255, 220), cm.GetColor(0));
            Assert.Equal(Color.White, cm.GetColor(1));
            Assert.Equal(Color.FromArgb(255, 255, 220), cm.GetColor(2));
            Assert.Equal(Color.FromArgb(220, 220, 255), cm.GetColor(4));
            Assert.Equal(Color.FromArgb(220, 255, 220), cm.GetColor(6));
            // the edit colour of a white row is based on the first colour, darkened
            Assert.Equal(Color.FromArgb(169, 255, 169), cm.GetColor2(1));
        }

        [Fact]
        public void Ledger1AndLedger2_UseOnlyTheirColours()
        {
            // Ledger1 shows its first colour at index 2. Ledger2 shows its second colour at index
            // 2 and its first again at index 4, the same Salmon value as Ledger1.
            var one = new ColorManager(ColorScheme.Ledger1, ColorName.Salmon, ColorName.Ivory, ColorName.Lavender, ColorIntensity.Medium);
            Assert.Equal(Color.FromArgb(255, 220, 220), one.GetColor(2));
            var two = new ColorManager(ColorScheme.Ledger2, ColorName.Salmon, ColorName.Blue, ColorName.Lavender, ColorIntensity.Medium);
            Assert.Equal(Color.FromArgb(207, 228, 254), two.GetColor(2));
            Assert.Equal(Color.FromArgb(255, 220, 220), two.GetColor(4));
        }

        [Fact]
        public void Intensity_ChangesTheShadeAndAllWhiteIgnoresColours()
        {
            var light = new ColorManager(ColorScheme.Ledger3, ColorName.Orange, ColorName.Ivory, ColorName.Lavender, ColorIntensity.Light);
            Assert.Equal(Color.FromArgb(255, 239, 222), light.GetColor(0));
            var dark = new ColorManager(ColorScheme.Ledger3, ColorName.Green, ColorName.Ivory, ColorName.Lavender, ColorIntensity.Dark);
            Assert.Equal(Color.FromArgb(205, 255, 205), dark.GetColor(0));
            // dark schemes get a lighter edit colour
            Assert.Equal(Color.FromArgb(230, 255, 230), dark.GetColor2(0));
            // AllWhite gives white for both the row colour and the edit colour, even at Dark.
            var white = new ColorManager(ColorScheme.AllWhite, ColorName.Green, ColorName.Ivory, ColorName.Lavender, ColorIntensity.Dark);
            Assert.Equal(Color.White, white.GetColor(0));
            Assert.Equal(Color.White, white.GetColor2(0));
        }
    }
}
