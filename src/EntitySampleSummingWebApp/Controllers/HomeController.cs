/*
 * Serves month-based timesheet views. Index loads every row, keeps those in the chosen month, and
 * groups them per employee with distinct project names joined by commas and hours totalled from
 * "HH:MM" strings. GetEmployeeDetails returns the ungrouped rows for one employee and month. Each
 * action opens its own context and disposes it before the view renders.
 */
using EntitySampleSumming;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EntitySampleSumming.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index(string monthSeleted)
        {
            // When no month is posted, January is shown.
            if(monthSeleted == null)
            {
                monthSeleted = "1";
            }
            List<EmployeeTimeSheet> employeeTimeSheets = new List<EmployeeTimeSheet>();
            using (EntityFrameworkBlogEntities objDBContext = new EntityFrameworkBlogEntities())
            {
                //EmployeeTimeSheets
                employeeTimeSheets = objDBContext.EmployeeTimeSheets.Select(emp => emp).ToList();

                // The month filter runs in memory on the loaded list. A null Date becomes
                // DateTime.MinValue and so counts as January, and a non-numeric monthSeleted
                // throws FormatException.
                employeeTimeSheets = employeeTimeSheets.Where(e => Convert.ToDateTime(e.Date).Month == Convert.ToInt64(monthSeleted)).ToList();                                                                                                                         

                // Each TotalWorkingHrs must be at least five characters, "HH:MM", or Substring
                // throws. Hours and minutes are summed apart, whole hours of minutes carried over,
                // and the leftover minutes scaled by 0.01 so the decimal point can become the
                // colon: "08:30" plus "07:45" gives 15 + 75/60 = 1 + 15*0.01, so 16.15, shown as
                // "16:15".
                employeeTimeSheets = (from o in employeeTimeSheets
                                      group o by new { o.EmpId, o.Name } into g select new EmployeeTimeSheet { 
                                      EmpId = g.Key.EmpId, 
                                      Name = g.Key.Name,
                                      ProjectName = string.Join(",",g.Select(i=>i.ProjectName).Distinct()),
                                      TotalWorkingHrs = 
                                      //sum of all hours
                                      (Convert.ToDecimal(g.Sum(x => Convert.ToDecimal(x.TotalWorkingHrs.Substring(0, 2))))
                                       //sum of all 60*min
                                        +Convert.ToInt64(g.Sum(y=>Convert.ToDecimal(y.TotalWorkingHrs.Substring(3, 2))))/60
                                        //sum of remain minutes
                                        + g.Sum(z => Convert.ToDecimal(z.TotalWorkingHrs.Substring(3, 2))) % 60*Convert.ToDecimal(.01))
                                       //convert to string and replace dot to : 
                                       .ToString().Replace('.', ':')

                                  }).ToList();
            }
            return View(employeeTimeSheets);
        }

        /// <summary>
        /// The EmpId filter runs in the database and the month filter in memory, where null dates
        /// again match month 1.
        /// </summary>
        public ActionResult GetEmployeeDetails(int EmpId,int month)
        {
            List<EmployeeTimeSheet> employeeTimeSheets = new List<EmployeeTimeSheet>();
            using (EntityFrameworkBlogEntities objDBContext = new EntityFrameworkBlogEntities())
            {
                employeeTimeSheets = objDBContext.EmployeeTimeSheets.Where(time => time.EmpId == EmpId).ToList();
                employeeTimeSheets = employeeTimeSheets.Where(x => Convert.ToDateTime(x.Date).Month == month).ToList();
            }
            return View(employeeTimeSheets);

        }
    }
}
