/*
 * Shows and banks the crowns earned in a finished session. Start reads the clean-lap count from
 * timer and picks a multiplier by game mode. It adds clean laps times multiplier to the stored
 * balance, saves the new balance, then writes the four numbers to the text fields.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

	[Serializable]
	public class earnings : MonoBehaviour
	{
		[NonSerialized]
		public static string gamemode;
		public GameObject loading;
		public Text showcleanlaps;
		public Text showmultiplier;
		public Text showcrownsearned;
		public Text showtotalcrowns;
		public int multiplier;
		public int cleanlaps;
		public int crownsearned;
		public int totalcrowns;
		public virtual void  Start ()
		{
			AudioListener.volume = 1;
			gamemode = Selectgamemode.gamemode;
			cleanlaps = timer.totalcleanlaps;
			findmultiplier ();
			calculatecrowns ();
			savecrowns ();
			changenumbers ();
			showcleanlaps = GetComponent<Text> ();
			showmultiplier = GetComponent<Text> ();
			showcrownsearned = GetComponent<Text> ();
			showtotalcrowns = GetComponent<Text> ();
		}
		
		/// <summary>
		/// Modes other than these four leave multiplier at its existing value.
		/// </summary>
		public virtual void  findmultiplier ()
		{
			if (gamemode == "Qualifier")
			   multiplier = 1;
			if (gamemode == "2up")
			   multiplier = 2;
			if (gamemode == "Dodjaroo")
			   multiplier = 3;
			if (gamemode == "Enduro")
			   multiplier = 2;
		}
		
		public virtual void  calculatecrowns ()
		{
			// For example, 4 clean laps at multiplier 2 earn 8, and with 300 stored the new total
			// is 308. This must run before savecrowns, which writes totalcrowns.
			crownsearned = cleanlaps * multiplier;
			totalcrowns = PlayerPrefs.GetInt ("crowns") + crownsearned;
		}
		
		public virtual void  changenumbers ()
		{
			showcleanlaps.text = cleanlaps.ToString ();
			showmultiplier.text = multiplier.ToString ();
			showcrownsearned.text = crownsearned.ToString ();
			showtotalcrowns.text = totalcrowns.ToString ();
		}
		
		public virtual void  savecrowns ()
		{
			PlayerPrefs.SetInt ("crowns", totalcrowns);
			PlayerPrefs.Save ();
		}
		
		public virtual void  LoadExit ()
		{
			loading.SetActive (true);
			SceneManager.LoadScene ("gamemode");
		}
}
