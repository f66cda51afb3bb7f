namespace ProjectManagerUI
{
    /// <summary>
    /// How the running file version stands against the released version.
    /// </summary>
    public enum ResultType
    {
        RunningBetaVersion,
        CurrentVersion,
        OlderVersion
    }
}
