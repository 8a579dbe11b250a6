using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
	/// <title>Multi Actor Track</title>
	/// <description>A multi actor track applies _data to multiple actors. A shot falls under the category. It can be moved between other Multi Actor Tracks and GlobalTracks but it cannot be moved to an Actor/Character track or vice versa. </description>
	public interface IMultiActorTrack
	{
		/// <summary>
		/// Only a getter is required, but callers can still change the list's contents.
		/// </summary>
		List<Transform> Actors { get; }
	}
}
