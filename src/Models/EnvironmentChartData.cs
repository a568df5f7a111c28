/*
 * Chart payload in which Labels and Changes are parallel per-week sequences, and
 * CurrentWeekChangeCount repeats the last Changes value. EnvironmentChangesChart leaves the
 * package and collection counts at zero.
 */
using System.Collections.Generic;

namespace AM.Data.Auditing.Charts.Models
{
    public class EnvironmentChartData
    {
        public IEnumerable<string> Labels { get; set; }
        public IEnumerable<int> Changes { get; set; }

        public int PackageCount { get; set; }
        public int PackageGroupCount { get; set; }
        public int CollectionCount { get; set; }

        public int CurrentWeekChangeCount { get; set; }
    }
}
