using System;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace AccountSystem
{
    /// <summary>
    /// The program's shared state (company, user and the values one form hands to the next) and
    /// the data calls that give text.
    /// </summary>
    public class MyModule : Value.MyDB
    {
        public static int CompID = Convert.ToInt32(ConfigurationManager.AppSettings["CompID"]);
        public static int UserType = Convert.ToInt32(ConfigurationManager.AppSettings["UserType"]);
        public static string UserName = Environment.UserName;
        public static string PCInfo = Environment.MachineName;
        public static string Parm1, Parm2, Parm3, ParmA;
        public static int ParmC;
        /// <summary>The open report, which the main window's export group acts on.</summary>
        public static ReportViewer rpt;

        /// <summary>The first row as text: bool as "True"/"False", NULL as "".</summary>
        public new string[] GetRecords(string sql)
        {
            return Array.ConvertAll(base.GetRecords(sql), Convert.ToString);
        }

        /// <summary>Puts the query's first value plus one into the box.</summary>
        public void GetNum(TextBox box, string sql)
        {
            string[] r = GetRecords(sql);
            box.Text = (r.Length == 0 || r[0] == "" ? 1 : Convert.ToDecimal(r[0]) + 1).ToString();
        }

        public DateTime LastDayOfMonthFromDateTime(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }
    }
}
