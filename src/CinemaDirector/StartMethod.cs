namespace CinemaDirector
{
	/// <summary>
	/// The method in which a sequence will begin," +
	///"\nOnStart: " +
	///"\nA sequence with this setting will begin play when the relevent CutsceneController has been included in the object tree at runtime," +
	///"\nOnTrigger: " +
	///"\nA sequence with this setting will begin play when the relevent CutsceneController has been included in the object tree at runtime and a collider attributed to that object has been entered by a Rigidbody," +
	///"\nOnTriggerStay:" +
	///"\nA sequence with this setting wiell begin play when the relevent CutsceneController has been included in the object tree at runtime and a collider attributed to that object is being stayed be a Rigidbody and the Start Button is down." +
	///"\nNone:" + 
	///"\nA sequence with this setting will not begin play automatically, this sequence will need do be started through a call to a CutsceneController.	")]
	/// </summary>
    public enum StartMethod 
	{ 
		/// <title>OnStart</title>
		/// <summary>
		/// Play the sequence as soon as it is loaded," +
		/// </summary>
		OnStart, 
		/// <title>OnTrigger</title>
		/// <summary>
		/// Play the sequence when the rigidbody of the parent Actor enters a trigger on a collider on it or any child of it.
		/// </summary>
		OnTrigger, 
		/// <title>OnTriggerStayAndButtonDown</title>
		/// <summary>
		/// Play the sequence when the rigidbody of the parent Actor stays in a trigger on a collider on it or any child of it and the StartButton,
		/// set in PlayerPrefs is pressed
		/// </summary>
		OnTriggerStayAndButtonDown, 
		/// <title>None</title>
		/// <summary>
		/// Do not play thie sequence automatically. 
		/// </summary>
		None
	}
}
