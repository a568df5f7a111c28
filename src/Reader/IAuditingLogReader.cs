using System;
using System.Collections.Generic;

namespace AM.Data.Auditing.Reader
{
    public interface IAuditingLogReader
    {
        /// <summary>
        /// Returns the paths of the environment's auditing XML files dated from <paramref name="from"/> up to, not including, <paramref name="to"/>.
        /// </summary>
        IEnumerable<string> GetAuditingXmlFiles(string environmentId, DateTime from, DateTime to);
    }
}
