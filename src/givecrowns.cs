/*
 * Sets the stored crown balance to 300 on Start, replacing any saved value.
 */
using System;
using UnityEngine;

	[Serializable]
	public class givecrowns : MonoBehaviour
	{
		public virtual void  Start ()
		{
			PlayerPrefs.SetInt ("crowns", 300);
			PlayerPrefs.Save ();
		}
		
		public virtual void  Update ()
		{
		}
}
