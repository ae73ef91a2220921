/*
 * Declares the three typed parameters a server look-up sends: a BigInt WebServicesID, a
 * VarChar(200) target and a BigInt estimate, starting at 0, empty and 0.
 */
using System.Data;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Parameters of the server look-ups.
    /// </summary>
    public class JobServers : SqlJob
    {
        public JobServers()
        {
            Add("@WebServicesID", new JobInfo(SqlDbType.BigInt, 0, 0));
            Add("@Target", new JobInfo(SqlDbType.VarChar, 200, ""));
            Add("@Estimate", new JobInfo(SqlDbType.BigInt, 0, 0));
        }
    }
}
