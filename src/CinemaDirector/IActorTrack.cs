using UnityEngine;

namespace CinemaDirector
{
	/// <title>Actor Track</title>
	/// <summary>
	/// An Actor track is a track that contains items that apply to one actor only.
	/// </summary>
	public interface IActorTrack
	{
		/// <summary>
		/// The Actor associated with the track
		/// </summary>
		Transform Actor
		{
			// Get-only, so the actor cannot be reassigned through this interface.
			get;
		}
	}
}
