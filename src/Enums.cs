/*
 * Named choices shared across the program: week picker purposes, row, panel and column kinds, cell
 * states, colors and schemes, start-time seconds handling and grid ordering.
 */
namespace TimesheetSidekick
{
    public enum WeekPickerPurpose
    {
        Open,
        Create,
        LimitSearchStart,
        LimitSearchEnd
    }

    public enum RowType
    {
        Radio,
        TopTotalsWithToday,
        TopTotalsHistorical,
        TaskWithToday,
        TaskHistorical,
        Template
    }

    public enum PanelType
    {
        TodaysTask,
        CompletedWeek,
        TaskTemplate
    }

    /// <summary>
    /// Only this enum sets explicit values. The two markers are negative, while Today is 0 and Day1
    /// to Day7 are 1 to 7, so a test for zero or above excludes both markers.
    /// </summary>
    public enum EditableHoursId
    {
        NotHours            = -2,
        NonEditableTotal    = -1,
        Today               = 0,
        Day1                = 1,
        Day2                = 2,
        Day3                = 3,
        Day4                = 4,
        Day5                = 5,
        Day6                = 6,
        Day7                = 7
    }

    public enum CellColumnType
    {
        Error,
        TimeBeforeStrings,
        Category,
        Desc1,
        Desc2,
        TimeAfterStrings
    }

    public enum ColorIntensity
    {
        Light, 
        Medium, 
        Dark
    }

    public enum ColorName
    {
        Green, 
        Blue,
        Lavender, 
        Salmon, 
        Orange, 
        Ivory
    }

    /// <summary>
    /// These are the states a cell reports through ICell.GetState.
    /// </summary>
    public enum CellState
    {
        Inactive,
        NonEditFocus,
        Edit
    }

    public enum ColorScheme
    {
        Ledger3,
        Ledger2,
        Ledger1,
        AllWhite
    }

    public enum StartTimeSeconds
    {
        Include,
        Round,
        Truncate
    }

    public enum GridOrder
    {
        ByAppearance,
        ByPercentage,
        Alphabetical
    }
}
