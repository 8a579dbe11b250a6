/*
 * Declares the handler signature for cutscene events.
 */
namespace CinemaDirector
{
	public delegate void CutsceneHandler(object sender, CutsceneEventArgs e);
}
