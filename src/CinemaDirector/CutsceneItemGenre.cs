using System;

namespace CinemaDirector
{
	/// <title>CinemaDirectorItems</title>
	/// <summary>The genre of the items in the tracks</summary>
	public enum CutsceneItemGenre
	{
		/// <summary>
		/// Cutscenes that act on Actors that are represented by Unity Transform objects
		/// </summary>
		ActorItem,
		/// <summary>
		/// Cutscene Items that make the AudioSource associated with its owner play a AudioClip file.
		/// </summary>
		AudioClipItem,
		/// <summary>
		/// Cutscene Items that make the Actors associated with its owner into a shot the MainCamera sees. This can act on multiple actors through selecting the "MultiActor" Sub Track Type and adding extra actors to the "Extra Actors" list.
		/// </summary>
		CameraShot,
		/// <summary>
		/// Cutscene Items that interpolate between set points and sets object properties accordingly. Curves can be defined for properties that store single values like positon.x or alternativley as properties that store multiple values, like position
		/// </summary>
		CurveClipItem,
		/// <summary>
		/// A cutscene item that plays stimuations that activate after a particular amount of time. The type of event triggered depends on the Global Track Type.
		/// </summary>
		GlobalItem,
		/// <summary>
		/// A cutscene item that plays an animation clip on a target object.
		/// </summary>
		MecanimItem,
		/// <summary>
		/// A cutscene item that behaves like a curve clip but for multiple objects.
		/// </summary>
		MultiActorCurveClipItem,
		/// <summary>
		/// A cutsene that makes the properties of a transform on a target object equal to the properties of a transform object for a set time. 
		/// </summary>
		TransformItem,
        /// <summary>
        /// A cutscene Item that sets a components on an object active during its Timeline
        /// </summary>
        ComponentItem
		
	}
}
