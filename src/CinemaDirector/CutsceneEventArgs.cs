using System;

namespace CinemaDirector
{
    /// <summary>
    /// Arguments passed to a CutsceneHandler.
    /// </summary>
    public class CutsceneEventArgs : EventArgs
    {
    }
}
