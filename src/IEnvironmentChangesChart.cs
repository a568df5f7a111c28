/*
 * Contract for building an environment's weekly change-chart data from its id.
 */
using AM.Data.Auditing.Charts.Models;

namespace AM.Data.Auditing.Charts
{
    public interface IEnvironmentChangesChart
    {
        EnvironmentChartData GetChartData(string environmentId);
    }
}
