namespace CinemaDirector
{
    /// <summary>
    /// One state recorded by IRevertable.CacheState, to be restored later.
    /// </summary>
    public class RevertInfo
    {
    }
}
