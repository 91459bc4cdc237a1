/*
 * Drives the main window with one fresh form per test. Each test sets the calendar or one spin box
 * and checks that the calendar, year, day of year, GPS week and GPS weekday all agree. The
 * expected values are worked cases of counting days from Sunday 6 January 1980: clamping at that
 * origin, rolling over year ends and stepping whole weeks. One test clicks the update link against
 * a stub registry and browser, and the last calls Utils directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GPSCalendarTrans;
using LORDATEC.Utility;
using Microsoft.Win32;
using Xunit;

// 窗体测试不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GPSCalendarTrans.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a fresh instance for each test, and so a fresh form, and disposes it
        /// afterwards.
        /// </summary>
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
            // Pumps pending messages so the form's startup work finishes before any value is read.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        MonthCalendar Calendar => (MonthCalendar)form.Controls["monthCalendar1"];
        NumericUpDown Spin(string name) => (NumericUpDown)form.Controls["numericUpDown_" + name];

        void Select(DateTime date)
        {
            Calendar.SelectionStart = date;
        }

        void AssertShows(DateTime date, int week, int day)
        {
            Assert.Equal(date, Calendar.SelectionStart);
            Assert.Equal(date.Year, Spin("year").Value);
            Assert.Equal(date.DayOfYear, Spin("doy").Value);
            Assert.Equal(week, Spin("GPSW").Value);
            Assert.Equal(day, Spin("GPSD").Value);
        }

        [Fact]
        public void Start_shows_today()
        {
            DateTime today = DateTime.Today;
            // The expected values are worked out separately here by counting days since the GPS
            // origin.
            int days = (today - new DateTime(1980, 1, 6)).Days;
            AssertShows(today, days / 7, days % 7);
        }

        [Fact]
        public void Picking_a_date_fills_in_the_numbers()
        {
            Select(new DateTime(2026, 12, 13));
            AssertShows(new DateTime(2026, 12, 13), 2449, 0);
        }

        [Fact]
        public void Year_keeps_month_and_day_and_clamps_29_February()
        {
            Select(new DateTime(2024, 2, 29));
            Spin("year").Value = 2023;
            // 2023 has no 29 February, so the day clamps to the 28th: week 2251, day 2.
            AssertShows(new DateTime(2023, 2, 28), 2251, 2);
            Select(new DateTime(1981, 1, 3));
            // 1980-01-03 comes before the GPS origin, so the expected date is the origin itself.
            Spin("year").Value = 1980;
            AssertShows(new DateTime(1980, 1, 6), 0, 0);
        }

        [Fact]
        public void Day_of_year_moves_and_rolls_over_the_year()
        {
            Select(new DateTime(2024, 1, 1));
            Spin("doy").Value = 60;
            AssertShows(new DateTime(2024, 2, 29), 2303, 4);
            // Going through 1 January 2024 first means 0 is expected to give 31 December 2023.
            Spin("doy").Value = 1;
            Spin("doy").Value = 0;
            AssertShows(new DateTime(2023, 12, 31), 2295, 0);
            // The year is now 2023, which has 365 days, so 366 is expected to roll over to 1
            // January 2024.
            Spin("doy").Value = 366;
            AssertShows(new DateTime(2024, 1, 1), 2295, 1);
        }

        [Fact]
        public void Day_before_GPS_start_resets_to_day_6_with_a_warning()
        {
            Select(new DateTime(1980, 1, 10));
            string warning = null;
            // The warning is expected to block in a modal loop. This timer ticks on the same
            // thread during that loop, records the title of the other open form and closes it so
            // the test can continue.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                warning = box.Text;
                box.Close();
            };
            timer.Start();
            Spin("doy").Value = 3;
            Assert.Equal("警告", warning);
            AssertShows(new DateTime(1980, 1, 6), 0, 0);
            warning = null;
            Spin("doy").Value = -1;
            timer.Stop();
            Assert.Equal("警告", warning);
            AssertShows(new DateTime(1980, 1, 6), 0, 0);
        }

        [Fact]
        public void Week_moves_the_calendar_on_the_same_weekday()
        {
            Select(new DateTime(2026, 12, 16));
            Spin("GPSW").Value = 2000;
            // 2026-12-16 is day 3, so week 2000 keeps day 3 and lands on 2018-05-09.
            AssertShows(new DateTime(2018, 5, 9), 2000, 3);
        }

        [Fact]
        public void Weekday_moves_the_calendar_and_steps_whole_weeks()
        {
            Select(new DateTime(2026, 12, 13));
            Spin("GPSD").Value = 3;
            AssertShows(new DateTime(2026, 12, 16), 2449, 3);
            Spin("GPSD").Value = 0;
            // Day -1 from Sunday gives Saturday of week 2448, and 7 then gives the next Sunday.
            Spin("GPSD").Value = -1;
            AssertShows(new DateTime(2026, 12, 12), 2448, 6);
            Spin("GPSD").Value = 7;
            AssertShows(new DateTime(2026, 12, 13), 2449, 0);
            Select(new DateTime(1980, 1, 6));
            // No day comes before the origin, so nothing is expected to change.
            Spin("GPSD").Value = -1;
            AssertShows(new DateTime(1980, 1, 6), 0, 0);
            Select(new DateTime(2168, 12, 31));
            // Here day 7 is expected not to move the date.
            Spin("GPSD").Value = 7;
            AssertShows(new DateTime(2168, 12, 31), 9860, 6);
        }

        [Fact]
        public void Update_link_opens_the_update_page_in_the_default_browser()
        {
            // The folder four levels above the test output folder is the root that holds stubs.
            // The working directory is set there so that the relative browser command resolves.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            string log = Path.Combine(Path.GetTempPath(), "browser-stub.log");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "stubs/registry"));
            Environment.CurrentDirectory = root;
            ClickLinkAndWaitForBrowser(log);
            // 仅在当前用户下注册的默认浏览器
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Clients\StartmenuInternet");
            key.SetValue("", "userbrowser");
            key.CreateSubKey(@"userbrowser\shell\open\command").SetValue("", "\"stubs/browser\" \"%1\"");
            key.Close();
            try
            {
                ClickLinkAndWaitForBrowser(log);
            }
            finally
            {
                // Runs even if the click fails, so no per-user browser is left registered.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Clients\StartmenuInternet");
            }
        }

        void ClickLinkAndWaitForBrowser(string log)
        {
            // Deleting the old log keeps earlier output from passing the check.
            File.Delete(log);
            var link = (LinkLabel)form.Controls["linkLabel_feed"];
            // OnLinkClicked is protected, so it is called through reflection to raise LinkClicked
            // as a real click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            // Polls up to 100 times at 100 ms, about 10 seconds, until the log is non-empty.
            for (int i = 0; i < 100 && !(File.Exists(log) && new FileInfo(log).Length > 0); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("http://updates.example/download", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void Utils_split_centuries_at_80_and_roll_day_000_back()
        {
            // Two-digit years 80-99 mean the 1900s and 00-79 mean the 2000s; "25000" is day 0 of
            // 2025, which is 2024-12-31.
            Assert.Equal(new DateTime(1980, 1, 6), Utils.Ydoy2Date("80006"));
            Assert.Equal(new DateTime(1999, 12, 31), Utils.Ydoy2Date("99365"));
            Assert.Equal(new DateTime(2000, 1, 1), Utils.Ydoy2Date("00001"));
            Assert.Equal(new DateTime(2079, 12, 31), Utils.Ydoy2Date("79365"));
            Assert.Equal(new DateTime(2024, 1, 5), Utils.Ydoy2Date("24005"));
            Assert.Equal(new DateTime(2024, 12, 31), Utils.Ydoy2Date("25000"));
            Assert.Equal("00000", Utils.Date2GPSWD(new DateTime(1980, 1, 6)));
            Assert.Equal(new DateTime(2026, 12, 13), Utils.GPSWD2Date("2449", "0"));
        }
    }
}
