using System;

namespace CinemaDirector.Helpers
{
    /// <summary>
    /// A Bakeable Object
    /// </summary>
    interface IBakeable
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so it works only on the implementer's own state.
        /// </summary>
        void Bake();
    }
}
