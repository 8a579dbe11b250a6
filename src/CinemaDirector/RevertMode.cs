using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// The mode a timeline will use to return values
    /// </summary>
    public enum RevertMode 
	{ 
		/// <title>Revert</title>
		/// <summary>
		/// Return the item to the values it had before the sequence was played"
		/// </summary>
		Revert,
		/// <title>Finalize</title>
		/// <summary>
		/// Keep the properties that have been modified during the playback of the sequence"
		/// </summary>
		Finalize 
	}
}
