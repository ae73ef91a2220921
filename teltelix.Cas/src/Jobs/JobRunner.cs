namespace teltelix.Cas.Jobs
{
    using System;
    using System.Threading;
    using teltelix.Cas.Servers;
    using teltelix.Cas.Util;

    /// <summary>
    /// The queue runner ("JobsService"), started by Global: takes the jobs SubmitJob queued (status 0,
    /// in a queue above the target's quick queue, whose jobs SubmitShortJob runs at once) in the order
    /// they came and runs each as SubmitShortJob does, through a DRStatement and RunJob, which finish or
    /// fail it through ToughJobs; marks the cancellation requests of CancelJob cancelled; and finishes
    /// the HEARTBEAT jobs of Heartbeat on the queue they name.
    /// </summary>
    public class JobRunner
    {
        public const int Interval = 1000;

        private static Thread thread;

        public static void Start()
        {
            lock (typeof(JobRunner))
            {
                if (thread != null)
                {
                    return;
                }
                thread = new Thread(Loop);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static void Loop()
        {
            while (true)
            {
                try
                {
                    while (RunNext())
                    {
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("JobRunner: " + e);
                }
                Thread.Sleep(Interval);
            }
        }

        /// <summary>
        /// Marks the cancellation requests cancelled, then runs the oldest queued job; false when none waits.
        /// </summary>
        public static bool RunNext()
        {
            CasJobs cj = new CasJobs();
            foreach (Job cancelled in cj.FindJob(ID.SERVICE_ID, " status = " + (int)Status.Cancelling))
            {
                JobPub job = new JobPub();
                job.addJobId(cancelled.JobID);
                job.SetValue(JobPub.STATUS, (int)Status.Cancelled);
                SqlFactory.insert(job, JobPub.CancelStatement);
            }

            CasServers servers = new CasServers();
            foreach (Job job in cj.FindJob(ID.SERVICE_ID, " status = " + (int)Status.Ready + " order by jobid"))
            {
                if (job.OutputType == "HEARTBEAT")
                {
                    Server queue = servers.ClosestQueue(ID.SERVICE_ID, job.WebServicesID, job.Target, job.Estimate);
                    new CasJobsAdmin().StartJob(job.WebServicesID, job.JobID, queue.Name, null);
                    ToughJobs.FinishedJob(0, job.WebServicesID, job.JobID, "Heartbeat", 0, "");
                    return true;
                }

                QueryObject qObject;
                Server[] targetAndMyDBServers;
                try
                {
                    if (servers.IsInLowestQueue(job.WebServicesID, job.Estimate, job.Target))
                    {
                        continue;
                    }
                    targetAndMyDBServers = cj.getVirtualHostAndMyDBServer(job.WebServicesID, job.Target, job.Estimate);
                    qObject = new DRStatement(job, targetAndMyDBServers[1], targetAndMyDBServers[0], true, job.IP);
                }
                catch (Exception e)
                {
                    ToughJobs.FailJob(0, job.WebServicesID, job.JobID, e.Message, "");
                    return true;
                }

                try
                {
                    cj.RunJob(job, targetAndMyDBServers[1], qObject);
                }
                catch
                {
                    // RunJob has failed the job already
                }
                return true;
            }
            return false;
        }
    }
}
