/*
 * Builds a weekly change chart for one environment from XML files in a folder and prints it. Main
 * takes the folder as its first argument and the environment id as its second. The reader picks
 * files by their last write time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AM.Data.Auditing.Reader;

namespace AM.Data.Auditing.Charts.Example
{
    /// <summary>
    /// The caller's reader: folder/environmentId/*.xml, each file dated by its last write time.
    /// </summary>
    public class FolderAuditingLogReader : IAuditingLogReader
    {
        private readonly string _folder;

        public FolderAuditingLogReader(string folder)
        {
            _folder = folder;
        }

        public IEnumerable<string> GetAuditingXmlFiles(string environmentId, DateTime from, DateTime to)
        {
            // Only the environment's own subfolder is searched, not nested folders. A file counts
            // when its last write time is at or after from and strictly before to.
            return Directory.EnumerateFiles(Path.Combine(_folder, environmentId), "*.xml")
                .Where(file => File.GetLastWriteTime(file) >= from && File.GetLastWriteTime(file) < to);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var data = new EnvironmentChangesChart(new FolderAuditingLogReader(args[0])).GetChartData(args[1]);
            // Each week label is paired with its count by position, printing e.g. "W11:2 W12:1".
            Console.WriteLine(string.Join(" ", data.Labels.Zip(data.Changes, (label, count) => $"{label}:{count}")));
            Console.WriteLine($"This week: {data.CurrentWeekChangeCount}");
        }
    }
}
