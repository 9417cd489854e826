/*
 * Holds one timesheet row; the home controller reads TotalWorkingHrs as "HH:MM" text and filters
 * rows by the month of Date.
 */
using System;
using System.Web;

namespace EntitySampleSumming
{
    public class EmployeeTimeSheet
    {
        public int Id { get; set; }
        public int EmpId { get; set; }
        public string Name { get; set; }
        public string TotalWorkingHrs { get; set; }
        public DateTime? Date { get; set; }
        public string ProjectName { get; set; }

    }
}
