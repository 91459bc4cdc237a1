/*
 * Converts between calendar dates, GPS week plus day of week, and year plus day of year, all by
 * counting whole days from the GPS origin.
 */
using System;

namespace LORDATEC.Utility
{
    public static class Utils
    {
        //GPS时起点：1980年1月6日（周日），即GPS第0周第0天
        static readonly DateTime GPSStart = new DateTime(1980, 1, 6);

        /*
         * 日期转GPS周和周内天
         * return 四位GPS周（不足补0）加一位周内天（0为周日），如"24490"
         */
        public static string Date2GPSWD(DateTime date)
        {
            // Only the date part counts, so a time of day is ignored; 2026-12-13 gives 17143 days.
            int days = (date.Date - GPSStart).Days;
            // 17143 / 7 = 2449 and 17143 % 7 = 0, giving "24490".
            return (days / 7).ToString("0000") + (days % 7);
        }

        /*
         * GPS周和周内天转日期
         */
        public static DateTime GPSWD2Date(string week, string day)
        {
            return GPSStart.AddDays(int.Parse(week) * 7 + int.Parse(day));
        }

        /*
         * 年加三位年积日转日期，如"2024005"或"24005"为2024年1月5日
         * 两位年时80-99为1980-1999年，00-79为2000-2079年；第000天为上一年的最后一天
         */
        public static DateTime Ydoy2Date(string ydoy)
        {
            int year = int.Parse(ydoy.Substring(0, ydoy.Length - 3));
            if (year < 100)
                year += year >= 80 ? 1900 : 2000;
            // Day 000 adds -1 day to 1 January, so "25000" gives 2024-12-31.
            return new DateTime(year, 1, 1).AddDays(int.Parse(ydoy.Substring(ydoy.Length - 3)) - 1);
        }
    }
}
