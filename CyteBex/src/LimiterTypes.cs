namespace CyteBex
{
    /// <summary>
    /// Limiter times:
    /// </summary>
    public enum LimiterTypes
    {
        Minutes,
        Days,
        Years
    }
}
