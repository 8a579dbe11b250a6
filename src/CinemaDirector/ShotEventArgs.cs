using System;

namespace CinemaDirector
{
    /// <summary>
    /// Arguments passed to the shot begin and end handlers.
    /// </summary>
    public class ShotEventArgs : EventArgs
    {
    }
}
