namespace teltelix.Cas.Status
{
    using S = teltelix.Cas.Util.Status;

    /// <summary>
    /// The job status codes under the name the web service uses; same values as Util.Status.
    /// </summary>
    public enum JobStatus
    {
        Ready = S.Ready,
        Started = S.Started,
        Cancelling = S.Cancelling,
        Cancelled = S.Cancelled,
        Failed = S.Failed,
        Finished = S.Finished
    }
}
