/*
 * Keeps a month calendar, a year and day-of-year pair, and a GPS week and day pair showing the
 * same date. Each spinner handler turns its value into a date with the Utils conversions and sets
 * the calendar selection. That raises monthCalendar1_DateChanged, which rewrites every spinner
 * while changeNumeric is false so their handlers skip their work. The day spinners are allowed one
 * step past each end, and the handlers read those out-of-range values as a move into the previous
 * or next year or week.
 */
using System;
using System.Windows.Forms;
using LORDATEC.Utility;
using Microsoft.Win32;
using System.Diagnostics;

namespace GPSCalendarTrans
{
    public partial class Form1 : Form
    {
        #region 全局变量
        /// <summary>
        /// Date the form last showed; the year handler builds its new date from this date's month
        /// and day.
        /// </summary>
        DateTime currentDate;//当前日期
        /// <summary>
        /// Set by Load and DateChanged; the doy handler compares against MaxDoy + 1 to detect a
        /// step past the last day.
        /// </summary>
        int MaxDoy;//当年最大doy，考虑闰年影响，365天或者366天
        /// <summary>
        /// Guard flag: while false, every ValueChanged handler does nothing, so values the code
        /// writes itself do not start another conversion.
        /// </summary>
        bool changeNumeric = true;//label改变影响
        #endregion

        #region 基本函数
        //构造函数
        public Form1()
        {
            InitializeComponent();
        }
        /*
         * 主界面加载时候调用的函数，读取日历信息
         * 主要是添加开始日期，结束日期
         *       读取系统当前时间
         */
        private void Form1_Load(object sender, EventArgs e)
        {
            // The spinner values below would otherwise raise their handlers against a half-filled
            // form.
            changeNumeric = false;

            currentDate = monthCalendar1.SelectionStart;

            numericUpDown_year.Value = currentDate.Year;//仅可修改年份，doy即可确定月日
            numericUpDown_doy.Value = currentDate.DayOfYear;

            string GPSWD = Utils.Date2GPSWD(currentDate);
            // The week is taken as the first four characters of the Date2GPSWD string.
            numericUpDown_GPSW.Value = int.Parse(GPSWD.Substring(0, 4));//仅可修改周，天对几种情况皆实用
            // DayOfWeek counts Sunday as 0 through Saturday as 6, which is the value range the GPS
            // day spinner uses.
            numericUpDown_GPSD.Value = Convert.ToInt32(currentDate.DayOfWeek);

            if (IsLeapYear(currentDate.Year))//考虑是否为闰年
                MaxDoy = 366;
            else
                MaxDoy = 365;

            // One above the real last day, so the up arrow on day 365 gives 366 in a common year,
            // which the doy handler reads as a move into the next year.
            numericUpDown_doy.Maximum = MaxDoy + 1;

            changeNumeric = true;
        }
        /*
         * 当monthCalendar上的日期发生变化时
         * 监听函数，用于监听Label改变，使日期改变后，monthCalendar选择目标为当前日期
         */
        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Wired to both DateChanged and DateSelected; every spinner handler ends by setting
            // SelectionStart, so this is where all spinners are brought back in step.
            changeNumeric = false;

            currentDate = monthCalendar1.SelectionStart;
            numericUpDown_year.Value = currentDate.Year;

            if (IsLeapYear(currentDate.Year))
                MaxDoy = 366;
            else
                MaxDoy = 365;

            // Maximum is raised before Value is set, so day 366 of a leap year is not rejected.
            numericUpDown_doy.Maximum = MaxDoy + 1;
            numericUpDown_doy.Value = currentDate.DayOfYear;

            string GPSWD = Utils.Date2GPSWD(currentDate);
            numericUpDown_GPSW.Value = int.Parse(GPSWD.Substring(0, 4));
            numericUpDown_GPSD.Value = Convert.ToInt32(currentDate.DayOfWeek);

            changeNumeric = true;
        }
        /*
         * 年份修改监听
         * 当年份label显示值发生变化时，发生响应
         * 使日历控件显示当前日期
         */
        private void numericUpDown_year_ValueChanged(object sender, EventArgs e)
        {
            if (changeNumeric)
            {
                int year = Convert.ToInt32(numericUpDown_year.Value);
                // Clamps the day to the new month's length, e.g. 29 February 2024 moved to 2023
                // becomes 28 February.
                int day = Math.Min(currentDate.Day, DateTime.DaysInMonth(year, currentDate.Month));
                currentDate = new DateTime(year, currentDate.Month, day);
                if (currentDate < monthCalendar1.MinDate)//1980年1月1日至5日早于GPS历初始点，取初始点
                    currentDate = monthCalendar1.MinDate;
                monthCalendar1.SelectionStart = currentDate;
            }
        }
        /*
         * 当doy的label显示值发生变化时，显示控件也会发生改变
         */
        private void numericUpDown_doy_ValueChanged(object sender, EventArgs e)
        {
            if (changeNumeric)
            {
                string str = string.Empty;
                // The designer sets the doy spinner minimum to -1, so stepping down from the
                // lowest day lands here.
                if (-1 == Convert.ToInt32(numericUpDown_doy.Value))//DOY为-1时，则为系统减一年，日期置365/366
                {
                    // Day 000 of the first year falls before MinDate, so the check below resets
                    // the spinner and shows the warning.
                    if (numericUpDown_year.Value == numericUpDown_year.Minimum)//已是最小年份，取第0天，下面提示已达到GPS历初始点
                        str = numericUpDown_year.Value + "000";
                    else if (IsLeapYear(currentDate.Year - 1))
                    {
                        // Decrementing the year control first raises its own ValueChanged, which
                        // moves currentDate to that year; the string is then built from the new
                        // year, e.g. 2001 gives "2001" + "365".
                        str = (--numericUpDown_year.Value).ToString() + "366";
                    }
                    else
                    {
                        str = (--numericUpDown_year.Value).ToString() + "365";
                    }
                }
                else if (MaxDoy + 1 == Convert.ToInt32(numericUpDown_doy.Value))//进一年操作
                {
                    // Without this, the year spinner could not be raised past its maximum.
                    if (numericUpDown_year.Value == numericUpDown_year.Maximum)
                    {//已是最大年份，停在当年最后一天
                        // Setting the value re-enters this handler with the flag still true, and
                        // that call selects the year's last day.
                        numericUpDown_doy.Value = MaxDoy;
                        str = numericUpDown_year.Value + MaxDoy.ToString();
                    }
                    else
                        str = (++numericUpDown_year.Value).ToString() + "001";//先增加年数，再换成字符串
                }
                else
                {
                    // Builds the four-digit year plus a three-digit doy, e.g. 2024 and day 5 give
                    // "2024005".
                    str = numericUpDown_year.Value.ToString() + numericUpDown_doy.Value.ToString("000");
                }

                // str is always seven characters: a four-digit year followed by a three-digit day.
                currentDate = Utils.Ydoy2Date(str);

                if (currentDate < monthCalendar1.MinDate)
                {
                    // Re-enters this handler with day 6, which selects the GPS start date on the
                    // calendar.
                    numericUpDown_doy.Value = 6;
                    MessageBox.Show("已达到GPS历初始点！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    monthCalendar1.SelectionStart = currentDate;
            }
        }
        /*
         * 当GPS周label显示值发生变化时，显示控件也会发生改变
         */
        private void numericUpDown_GPSW_ValueChanged(object sender, EventArgs e)
        {
            if (changeNumeric)
            {
                // Reads both spinners, so a week change keeps the current day of the week.
                currentDate = Utils.GPSWD2Date(numericUpDown_GPSW.Value.ToString(), numericUpDown_GPSD.Value.ToString());
                monthCalendar1.SelectionStart = currentDate;
            }
        }
        /*
         * 当GPS天数label显示值发生变化时，显示控件也会发生改变
         */
        private void numericUpDown_GPSD_ValueChanged(object sender, EventArgs e)
        {
            if (changeNumeric)
            {
                // Week 0 has no previous week; setting 0 re-enters this handler and selects day 0
                // of week 0.
                if (-1 == Convert.ToInt32(numericUpDown_GPSD.Value) && numericUpDown_GPSW.Value == numericUpDown_GPSW.Minimum)
                {//第0周无上一周，停在GPS历初始点；重新进入本函数时已设好日期
                    numericUpDown_GPSD.Value = 0;
                }
                else if (7 == Convert.ToInt32(numericUpDown_GPSD.Value) && numericUpDown_GPSW.Value == numericUpDown_GPSW.Maximum)
                {//最大周无下一周，停在当周最后一天
                    numericUpDown_GPSD.Value = 6;
                }
                else if (-1 == Convert.ToInt32(numericUpDown_GPSD.Value))
                {//天数为-1，则为降一周
                    // Setting 6 first re-enters the handler with the old week, then the week is
                    // decremented; the explicit call below sets the final date.
                    numericUpDown_GPSD.Value = 6;
                    currentDate = Utils.GPSWD2Date((--numericUpDown_GPSW.Value).ToString(), "6");
                }
                else if (7 == Convert.ToInt32(numericUpDown_GPSD.Value))
                {//天数为7，则为加一周操作
                    // Same rolling pattern forward: day 0 of the next week.
                    numericUpDown_GPSD.Value = 0;
                    currentDate = Utils.GPSWD2Date((++numericUpDown_GPSW.Value).ToString(), "0");
                }
                else
                {
                    currentDate = Utils.GPSWD2Date(numericUpDown_GPSW.Value.ToString(), numericUpDown_GPSD.Value.ToString());
                }

                monthCalendar1.SelectionStart = currentDate;
            }
        }

        //公共函数
        /*
         * 闰年判断函数
         * return bool 若返回true则为闰年，否则为平年
         */
        private bool IsLeapYear(int year)
        {
            // Gregorian rule: 1900 is not a leap year, 2000 is, and 2024 is.
            if (0 == year % 100)
            {//整百数判断是否能Year整除400
                if (0 == year % 400)
                    return true;
            }
            else
            { //非整百数判断是否能Year整除4
                if (0 == year % 4)
                    return true;
            }
            return false;
        }
        /*
         * 单纯地使窗口显示日期为currentDate日期
         */
        private void refreshForm()
        {
            // The calendar is set first; that raises DateChanged, which refreshes the spinners
            // before the lines below write them again.
            monthCalendar1.SelectionStart = currentDate;
            numericUpDown_year.Value = currentDate.Year;//仅可修改年份，doy即可确定月日
            numericUpDown_doy.Value = currentDate.DayOfYear;

            string GPSWD = Utils.Date2GPSWD(currentDate);
            numericUpDown_GPSW.Value = int.Parse(GPSWD.Substring(0, 4));//仅可修改周，天对几种情况皆实用
            numericUpDown_GPSD.Value = Convert.ToInt32(currentDate.DayOfWeek);
        }

        public string GetDefaultWebBrowserFilePath()
        {
            string startMenuInternetKey = @"Software\Clients\StartmenuInternet\";
            string openCommandKey = "\\shell\\open\\command";
            // StartmenuInternet is read under the current user first, then under the local
            // machine.
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(startMenuInternetKey, false);
            if (registryKey == null)
            {
                registryKey = Registry.LocalMachine.OpenSubKey(startMenuInternetKey, false);
            }

            // The default value under StartmenuInternet names the browser's subkey, and that
            // subkey's shell\open\command, under the current user or else the machine, holds the
            // launch command. A missing key in both hives leaves registryKey null.
            string text = registryKey.GetValue("").ToString();
            registryKey.Close();
            registryKey = Registry.CurrentUser.OpenSubKey(startMenuInternetKey + text + openCommandKey) ?? Registry.LocalMachine.OpenSubKey(startMenuInternetKey + text + openCommandKey);
            text = registryKey.GetValue("").ToString();
            registryKey.Close();
            // A quoted command such as "C:\dir\app.exe" -arg keeps only C:\dir\app.exe, the text
            // between the first pair of quotes.
            if (text.Contains("\"")) //如果路径包含双引号，着去掉双引号
            {
                text = text.TrimStart('\"');
                text = text.Substring(0, text.IndexOf('\"'));
            }
            return text;
        }
        private void linkLabel_feed_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Dispose only frees this Process object; the started browser keeps running.
            using (Process process = new Process())
            {
                process.StartInfo.FileName = this.GetDefaultWebBrowserFilePath();
                process.StartInfo.Arguments = "http://updates.example/download";
                process.Start();
            }
        }
        #endregion

    }
}
