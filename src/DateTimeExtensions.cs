using System;
using System.Globalization;

namespace AM.Data.Auditing.Charts
{
    public static class DateTimeExtensions
    {
        public static int GetIso8601WeekOfYear(this DateTime date)
        {
            var calendar = CultureInfo.InvariantCulture.Calendar;

            // Seriously cheat.  If its Monday, Tuesday or Wednesday, then it'll 
            // be the same week# as whatever Thursday, Friday or Saturday are,
            // and we always get those right
            var day = calendar.GetDayOfWeek(date);
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                date = date.AddDays(3);
            }

            // Return the week of our adjusted day
            return calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        public static DateTime StartOfWeek(this DateTime date, DayOfWeek startOfWeek = DayOfWeek.Monday)
        {
            // Adding 7 keeps the modulus non-negative, since Sunday is 0: a Sunday with a Monday
            // start gives (7 - 1) % 7 = 6 days back.
            int diff = (7 + (date.DayOfWeek - startOfWeek)) % 7;
            // Returns midnight of that day, with the time of day dropped.
            return date.AddDays(-1 * diff).Date;
        }
    }
}
