/*
 * Counts auditing XML files per week for one environment through the injected log reader. It
 * covers the weeks from about six weeks back to the current week and labels each count with its
 * ISO week number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AM.Data.Auditing.Charts.Models;
using AM.Data.Auditing.Reader;

namespace AM.Data.Auditing.Charts
{
    public class EnvironmentChangesChart : IEnvironmentChangesChart
    {
        private readonly IAuditingLogReader _auditingLogReader;

        public EnvironmentChangesChart(IAuditingLogReader auditingLogReader)
        {
            _auditingLogReader = auditingLogReader;
        }
        public EnvironmentChartData GetChartData(string environmentId)
        {
            // Tomorrow is the exclusive end, so today's files are included. Going back 42 days and
            // snapping to Monday gives six or seven weekly buckets: seven when today is a
            // Wednesday, six when it is a Sunday.
            var maxDate = DateTime.Today.AddDays(1);
            var minDate = maxDate
                .Subtract(TimeSpan.FromDays(6 * 7))
                .StartOfWeek();

            var labels = new List<string>();
            var changes = new List<int>();
            for (var date = minDate; date < maxDate; date = date.AddDays(7))
            {
                var files = _auditingLogReader.GetAuditingXmlFiles(environmentId, date, date.AddDays(7));
                var week = date.GetIso8601WeekOfYear();

                labels.Add($"W{week}");
                changes.Add(files.Count());
            }

            // The last bucket starts on this week's Monday, so it holds the current week's count.
            return new EnvironmentChartData
            {
                Labels = labels,
                Changes = changes,
                CurrentWeekChangeCount = changes.Last()
            };
        }
    }
}
