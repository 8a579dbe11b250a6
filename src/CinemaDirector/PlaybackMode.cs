namespace CinemaDirector
{
	/// <title>CutscenePreviewMode</title>
	/// <summary>The mode in which to preview the cutscene in Editor Mode.</summary>
	public enum PlaybackMode
	{
		/// <title>Disable</title>
		/// <summary>
		/// Do Not Play The Cutscene.
		/// </summary>
		Disabled,
		/// <title>Runtime</title>
		/// <summary>
		/// Predict what the cutscene would look like if the game were running and the media that is played in runtime is played while in the editor.
		/// </summary>
		Runtime,
		/// <title>EditMode</title>
		/// <summary>
		/// Playback the cutscene as the game would run it. Play audio clips and display video in the scene window only.
		/// </summary>
		EditMode,
		/// <title>RuntimeAndEdit</title>
		/// <summary>
		/// Predict on the editor what the cutscene run would look like when the game would be running. Play audio clips and in runtime and the scene window and video all on one monitor.
		/// </summary>
		RuntimeAndEdit
	}
}
