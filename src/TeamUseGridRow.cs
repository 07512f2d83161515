/*
 * Holds one row of team usage: a description, a member count, total hours and the file paths they
 * came from.
 */
using System.Collections.Generic;

namespace TimesheetSidekick
{
    public class TeamUseGridRow
    {
        public string Desc { get; set; }
        public int TeamMembers { get; set; }
        public decimal TotalHours { get; set; }
        public List<string> FilePaths { get; set; }
    }
}
