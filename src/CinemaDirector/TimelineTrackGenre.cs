namespace CinemaDirector
{
    /// <title>Timeline Track Genre</title>
    /// <description>The type of track in the timeline.</description>
    public enum TimelineTrackGenre
    {
        /// <summary>
        /// A track that can be moved to any other global track type and contains items that apply to the cutscene globally
        /// </summary>
        GlobalTrack,
        /// <summary>
        /// A track that can be moved to between other Actor tracks that applies to one actor only
        /// </summary>
        ActorTrack,
        /// <summary>
        /// A track that can be moved to between other Multi Actor tracks that applies to many actors 
        /// </summary>
        MultiActorTrack,
        /// <summary>
        /// A track that can be moved to between other CharacterTracks that applies to a character controller and a model object.
        /// </summary>
        CharacterTrack,
        /// <summary>
        /// A track that can be moved to between other ShotTracks which can be multi-actor and applies to the MainCamera
        /// </summary>
        ShotTrack
        
	}
}
