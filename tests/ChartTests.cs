/*
 * Tests chart building against fixed file dates, with the test class itself serving as the reader.
 * Also checks the ISO week and start-of-week helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AM.Data.Auditing.Reader;
using Xunit;

namespace AM.Data.Auditing.Charts.Tests
{
    public class ChartTests : IAuditingLogReader
    {
        private readonly DateTime[] _fileDates =
        {
            DateTime.Today, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-60)
        };

        public IEnumerable<string> GetAuditingXmlFiles(string environmentId, DateTime from, DateTime to)
        {
            // Each date inside the half-open range yields one path, so the two dates a week ago
            // count as two changes.
            return _fileDates.Where(date => date >= from && date < to).Select(date => $"{environmentId}/{date:yyyyMMdd}.xml");
        }

        [Fact]
        public void GetChartDataCountsFilesPerWeekOldestFirst()
        {
            var data = new EnvironmentChangesChart(this).GetChartData("env");

            // On Sunday the chart covers six weeks instead of seven. The file from 60 days ago
            // falls outside either window.
            var weeks = DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 6 : 7;
            Assert.Equal(Enumerable.Repeat(0, weeks - 2).Concat(new[] { 2, 1 }), data.Changes);
            Assert.Equal(weeks, data.Labels.Count());
            Assert.Equal($"W{ISOWeek.GetWeekOfYear(DateTime.Today)}", data.Labels.Last());
            Assert.Equal(1, data.CurrentWeekChangeCount);
        }

        [Fact]
        public void GetIso8601WeekOfYearFollowsIsoYearEnds()
        {
            // 30 Dec 2024 is a Monday whose week holds Thursday 2 Jan 2025, so it is week 1.
            // Sunday 3 Jan 2021 ends 2020's week 53.
            Assert.Equal(1, new DateTime(2024, 12, 30).GetIso8601WeekOfYear());
            Assert.Equal(53, new DateTime(2021, 1, 3).GetIso8601WeekOfYear());
        }

        [Fact]
        public void StartOfWeekGoesBackToMidnightOfTheStartDay()
        {
            var sundayAfternoon = new DateTime(2026, 12, 13, 15, 30, 0);

            // Sunday 13 Dec 2026 maps back to Monday 7 Dec by default, or to itself with Sunday as
            // the start, both at midnight.
            Assert.Equal(new DateTime(2026, 12, 7), sundayAfternoon.StartOfWeek());
            Assert.Equal(new DateTime(2026, 12, 13), sundayAfternoon.StartOfWeek(DayOfWeek.Sunday));
        }
    }
}
