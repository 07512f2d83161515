/*
 * Parses and normalizes partial dates typed as text. The strict parser accepts YYYY, YYYY-MM or
 * YYYY-MM-DD and fills in the first month or day when those parts are missing, and the public
 * wrapper adds a format message when it fails. The segment helpers read a four-digit year, a
 * quarter such as Q3, or a month given as digits or as a name prefix, each checked through the
 * strict parser. TryToNormalize_YQM_As_YYYY_dash_MM combines them into a YYYY-MM string plus year
 * and quarter flags. The Test methods run fixed cases and report mismatches in message boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public static class DateTimeParser
    {
        /// <summary>
        /// Null or empty input returns true with dt untouched. Otherwise only lengths 4, 7 and 10
        /// can succeed, and each is padded to a full date before DateTime.TryParse writes dt
        /// through its out argument.
        /// </summary>
        private static bool TryParseOrLeaveAloneOptionalMMandDDInner( string s, ref DateTime dt )
        {
            if ( string.IsNullOrEmpty( s ) )
                return true;

            int position = 0;
            // Anything longer than ten characters fails here, so "2017-08-12o" is rejected before
            // any character is examined.
            if ( s.Length > "YYYY-MM-DD".Length )
                return false;

            foreach ( char c in s )
            {
                bool isDigit    = char.IsDigit( c );
                bool isHyphen   = c == '-';


                // Positions 4 and 7 are where the hyphens of YYYY-MM-DD fall, and every other
                // position must be a digit, so "999-1-1" fails at position 3 and "goober" fails at
                // position 0.
                if ( position == 4 || position == 7 )
                {
                    if ( ! isHyphen )
                        return false;
                }
                else
                {
                    if ( ! isDigit )
                        return false;
                }

                position++;
            }
            bool b;

            // After the character check, lengths 1 to 3, 5 and 6, and 8 and 9 all return false.
            if ( s.Length < "YYYY".Length )
                return false;

            if ( ( s.Length == "YYYY".Length ) )
            {
                // A bare year is completed to 1 January, so "2017" yields 2017-01-01.
                b = DateTime.TryParse( s + "-01-01", out dt );
                if ( ! b )
                    return false;
                return true;
            }

            // "2017-8" passes the character check but has length 6, so it fails here: single-digit
            // months are not padded.
            if ( s.Length < "YYYY-MM".Length )
                return false;

            if ( (s.Length == "YYYY-MM".Length) )
            {
                // A year and month are completed to the first of that month, so "2017-08" becomes
                // "2017-08-01" and sets dt to 1 August 2017.
                b = DateTime.TryParse( s + "-01", out dt );
                if ( ! b )
                    return false;
                return true;
            }
            
            // Length must be "YYYY-MM-DD".Length or greater
            if ( s.Length < "YYYY-MM-DD".Length )
                return false;

            if ( s.Length == "YYYY-MM-DD".Length )
            {
                b = DateTime.TryParse( s, out dt );
                if ( ! b )
                    return false;
                return true;
            }

            return true;
        }

        /// <summary>
        /// Runs the strict parser and overwrites errorMsg with a list of the three accepted forms
        /// only on failure; on success errorMsg keeps whatever the caller passed in.
        /// </summary>
        public static bool TryParseOrLeaveAloneOptionalMMandDD( string s, ref DateTime dt, ref string errorMsg )
        {
            string NL   = Environment.NewLine;
            string msg  = "Dates should be of one of the following forms:"    + NL
                            + NL
                                + "YYYY-MM-DD"                                 + NL
                                + "YYYY-MM"                                    + NL
                                + "YYYY";
            bool result     = TryParseOrLeaveAloneOptionalMMandDDInner( s, ref dt );
            
            if ( ! result )
            {
                errorMsg    = msg;
            }

            return result;
        }

        /// <summary>
        /// Runs the strict parser from initialDt and shows a message box if either the return value
        /// or the resulting date differs from the expected one.
        /// </summary>
        static bool Assert_optionalMMandDD( bool expectedReturn, DateTime initialDt, DateTime expectedResultDt, string s )
        {
            DateTime dt = initialDt;
            bool result     = TryParseOrLeaveAloneOptionalMMandDDInner( s, ref dt );

            if ( result != expectedReturn )
            {
                MessageBox.Show( "bad return value for " + s );
                return false;
            }
            
            if ( dt != expectedResultDt )
            {
                MessageBox.Show( "bad DateTime value" );
                return false;
            }

            return true;
        }

        public static void TestYYYYoptionalMMandDD()
        {
            // dt0 is both the starting value and the expected value for rejected input, so the
            // failing cases also check that the date is unchanged.
            DateTime dt0    = DateTime.MinValue;
            DateTime dt1    = new DateTime( 2017, 1, 1 );
            DateTime dt2    = new DateTime( 2017, 8, 1 );
            DateTime dt3    = new DateTime( 2017, 8, 12 );
            
            // s == null
            Assert_optionalMMandDD( true, dt0, dt0, null );

            // s == empty
            Assert_optionalMMandDD( true, dt0, dt0, "" );
            
            // normal, but unparseable
            Assert_optionalMMandDD( false, dt0, dt0, "goober" );

            // bad format
            Assert_optionalMMandDD( false, dt0, dt0, "999-1-1" );
            Assert_optionalMMandDD( false, dt0, dt0, "2017-8" );

            // good
            Assert_optionalMMandDD( true, dt0, dt1, "2017" );
            Assert_optionalMMandDD( true, dt0, dt2, "2017-08" );
            Assert_optionalMMandDD( true, dt0, dt3, "2017-08-12" );

            // FORMAT
            Assert_optionalMMandDD( false, dt0, dt0, "2017-08-12o" );
        }

        /// <summary>
        /// An empty string counts as all digits, because the loop never runs.
        /// </summary>
        private static bool ThisIsAllDigits( string s )
        {
            foreach ( var c in s )
            {
                if ( ! char.IsDigit( c ) )
                    return false;
            }

            return true;
        }

        private static bool ThisIsYYYY( string s )
        {
            bool b      = ( ( ( s.Length == 4 ) ) && ( ThisIsAllDigits( s ) ) );

            return b;
        }

        /// <summary>
        /// Returns the four-digit year itself, not a date, when appending "-01" gives a month the
        /// strict parser accepts; dt and err are thrown away. "0000" returns null because DateTime
        /// has no year 0.
        /// </summary>
        public static string TryParseNormalizeSegmentAsYear( string s )
        {
            if ( ThisIsYYYY( s ) )
            {
                string S        = s + "-01";
                DateTime dt     = DateTime.Now;
                string err      = null;

                bool good       = DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD( S, ref dt, ref err );
                if ( ! good )
                    return null;

                return s;
            }

            return null;

        }

        /// <summary>
        /// Accepts only Q or q followed by a single digit from 1 to 4 and returns the first month
        /// of that quarter as two digits, so "q3" gives "07", while "Q5", "Q12" and any other text
        /// give null.
        /// </summary>
        public static string TryParseNormalizeSegmentAsQuarter_returnMonth( string s )
        {
            if ( s.StartsWith( "Q" ) || s.StartsWith( "q" ) )
            {
                // quarter

                if ( s.Length != 2 )
                    return null;

                int rint    = 0;
                bool b      = int.TryParse( s.Substring( 1 ), out rint );
                if ( ! b )
                    return null;

                if ( rint == 1 )
                    return "01";
                if ( rint == 2 )
                    return "04";
                if ( rint == 3 )
                    return "07";
                if ( rint == 4 )
                    return "10";
            }

            return null;
        }

        public static string TryParseNormalizeSegmentAsMonth( string s )
        {
            // month
            DateTime now    = DateTime.Now;
            string YYYY     = now.ToString( "yyyy" );

            // Digits are read as a month number in the current year and checked through the strict
            // parser, with one digit padded, so "8" gives "08" while "0" or "123" give null. A
            // digit string that fails returns null without trying month names.
            if ( ThisIsAllDigits( s ) )
            {
                if ( s.Length == 1 )
                    s = "0" + s;

                {
                    // assumes it's a month
                    string S        = YYYY + "-" + s;

                    DateTime dt     = DateTime.Now;
                    string err      = null;

                    bool good       = DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD( S, ref dt, ref err );
                    if ( ! good )
                        return null;

                    return s;
                }
            }

            // try a named month
            {
                // The first matching prefix wins, in this order. A single letter is enough for
                // February, September, October, November and December, so any text starting with s
                // gives "09", while "ma", "ju" or "Ang" match nothing and give null.
                string lower = s.ToLower();

                if ( lower.StartsWith( "ja" ) )
                    return "01"; // jan

                if ( lower.StartsWith( "f" ) )
                    return "02"; // feb

                if ( lower.StartsWith( "mar" ) )
                    return "03"; // march

                if ( lower.StartsWith( "ap" ) )
                    return "04"; // april

                if ( lower.StartsWith( "may" ) )
                    return "05"; // may

                if ( lower.StartsWith( "jun" ) )
                    return "06"; // jun

                if ( lower.StartsWith( "jul" ) )
                    return "07"; // jul

                if ( lower.StartsWith( "au" ) )
                    return "08"; // aug                

                if ( lower.StartsWith( "s" ) )
                    return "09"; // sep

                if ( lower.StartsWith( "o" ) )
                    return "10"; // oct

                if ( lower.StartsWith( "n" ) )
                    return "11"; // nov

                if ( lower.StartsWith( "d" ) )
                    return "12"; // dec
            }

            return null;
        }

        /// <summary>
        /// Reads a year, quarter or month, alone or as two segments joined by one hyphen or space
        /// in either order, and returns "YYYY-MM", or null if nothing fits. thisIsAYear is set only
        /// for a bare year and thisIsAQuarter only when a quarter supplied the month; both are
        /// cleared unless s is null or empty.
        /// </summary>
        public static string TryToNormalize_YQM_As_YYYY_dash_MM( string s, ref bool thisIsAYear, ref bool thisIsAQuarter )
        {
            if ( string.IsNullOrEmpty( s ) )
                return null;

            thisIsAYear     = false;
            thisIsAQuarter  = false;

            // at most one separator
            {
                int numH    = s.Count( c => c == '-' );
                int numS    = s.Count( c => c == ' ' );

                // "2017-08-12" has two separators and is rejected, so full dates are not accepted
                // here.
                if ( numH + numS > 1 )
                    return null;
            }

            if ( s.Count( c => ( c == ' ' ) ) > 0 )
            {
                // convert 'yyyy mm' to 'yyyy-mm'
                s   = s.Replace( ' ', '-' );
            }

            int numBoxes = s.Count( c => ( c == '-' ) );
            int numSpaces= s.Count( c => ( c == ' ' ) );

            if ( numBoxes == 0 )
            {
                // could be a whole YEAR
                // could be a whole QUARTER

                // could be assumed this year + '-01'
                // could be assumed this year + '-quarter'
                // could be assumed this year + '-mm'

                string wholeYear    = TryParseNormalizeSegmentAsYear( s );
                string wholeQuarter = TryParseNormalizeSegmentAsQuarter_returnMonth( s );
                string wholeMonth   = TryParseNormalizeSegmentAsMonth( s );

                DateTime now        = DateTime.Now;
                string YYYY         = now.ToString( "yyyy" );

                // The order is year, then quarter, then month. A four-digit string never passes as
                // a month, so "2018" always lands here and becomes "2018-01".
                if ( wholeYear != null )
                {
                    thisIsAYear     = true;

                    return wholeYear + "-01";
                }

                // Without a year, a quarter or month goes into the current year, so "Q4" gives the
                // current year plus "-10".
                if ( wholeQuarter != null )
                {
                    thisIsAQuarter  = true;

                    return YYYY + "-" + wholeQuarter;
                }

                if ( wholeMonth != null )
                {
                    return YYYY + "-" + wholeMonth;
                }

                return null;
            }

            if ( numBoxes == 1 )
            {
                // There are exactly two segments here. Either may hold the year, with the first
                // one preferred. For "Q3 2012", S1 is "Q3" and S2 is "2012", which gives "2012-07"
                // with thisIsAQuarter set.
                string[] split  = s.Split( new char[] {'-' } );
                
                string S1       = split[0];
                string S2       = split[1];

                string wholeYear    = TryParseNormalizeSegmentAsYear( S1 );
                string wholeYear2   = TryParseNormalizeSegmentAsYear( S2 );

                string wholeQuarter = TryParseNormalizeSegmentAsQuarter_returnMonth( S1 );
                string wholeQuarter2= TryParseNormalizeSegmentAsQuarter_returnMonth( S2 );

                string wholeMonth   = TryParseNormalizeSegmentAsMonth( S1 );
                string wholeMonth2  = TryParseNormalizeSegmentAsMonth( S2 );

                string gotAYear     = wholeYear != null ? wholeYear : wholeYear2;
                // gotAMonth holds the quarter parser's result and gotAQuarter holds the month
                // parser's, so a quarter outranks a month.
                string gotAMonth    = wholeQuarter != null ? wholeQuarter : wholeQuarter2;
                string gotAQuarter  = wholeMonth != null ? wholeMonth : wholeMonth2;
                    
                // Both parts are required: "Aug 17" has no four-digit year and "2017-2018" has no
                // month, so each returns null.
                if ( gotAYear == null )
                    return null;

                if ( gotAMonth != null )
                {
                    thisIsAQuarter  = true;

                    return gotAYear + "-" + gotAMonth;
                }

                if ( gotAQuarter != null )
                {
                    return gotAYear + "-" + gotAQuarter;
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// A null result passes only when null was expected, and the flags are compared only for a
        /// non-null result.
        /// </summary>
        private static bool Assert_normalize_YQM_inner( string s, string expectedYYYYMM, bool expectedThisIsAYear, bool expectedThisIsAQuarter )
        {
            bool thisIsAYear    = false;
            bool thisIsAQuarter = false;

            string result       = TryToNormalize_YQM_As_YYYY_dash_MM( s, ref thisIsAYear, ref thisIsAQuarter );
            if ( result == null )
            {
                return expectedYYYYMM == null;
            }

            if ( result != expectedYYYYMM )
                return false;

            if ( expectedThisIsAYear != thisIsAYear )
                return false;

            if ( expectedThisIsAQuarter != thisIsAQuarter )
                return false;

            return true;
        }

        private static void Assert_normalize_YQM( string s, string expectedYYYYMM, bool expectedThisIsAYear, bool expectedThisIsAQuarter )
        {
            bool b      = Assert_normalize_YQM_inner( s, expectedYYYYMM, expectedThisIsAYear, expectedThisIsAQuarter );
            // Mismatches are shown only while a debugger is attached; otherwise they pass
            // silently.
            if ( ! b && System.Diagnostics.Debugger.IsAttached )
                MessageBox.Show( "Error Parsing: " + s );
        }

        /// <summary>
        /// Inputs without a year are expected in the current year, as the parser takes it.
        /// </summary>
        public static void Test_YQM()
        {
            string year = DateTime.Now.Year.ToString();
            Assert_normalize_YQM( "8"   , year + "-08", false, false );
            Assert_normalize_YQM( "08"  , year + "-08", false, false );
            Assert_normalize_YQM( "Aug" , year + "-08", false, false );
            // Only the prefix matters, so a longer word starting with "Au" still maps to August.
            Assert_normalize_YQM( "AugustoPinochet" , year + "-08", false, false );
            Assert_normalize_YQM( "Au"  , year + "-08", false, false );
            Assert_normalize_YQM( "Ang" , null, false, false );

            Assert_normalize_YQM( "2017-08" , "2017-08", false, false );
            Assert_normalize_YQM( "2017-Aug" , "2017-08", false, false );
            Assert_normalize_YQM( "2017-AugustoPinochet" , "2017-08", false, false );

            // A lone "A" matches no month prefix, so a year alone is not enough.
            Assert_normalize_YQM( "A 2017"  , null, false, false );
            Assert_normalize_YQM( "Aug 17"  , null, false, false );            
            
            Assert_normalize_YQM( "2018",       "2018-01", true, false );
            // The name may come before the year because the year is taken from whichever segment
            // holds it.
            Assert_normalize_YQM( "Aug 2017",   "2017-08", false, false );

            Assert_normalize_YQM( "Q3 2012",    "2012-07", false, true );
            Assert_normalize_YQM( "Q4",         year + "-10", false, true );
        }
    }
}
