/*
 * While the timer runs, entering this trigger marks the lap unclean and turns the lap-time text
 * red.
 */
using System;
using UnityEngine;

	[Serializable]
	public class wheelreset : MonoBehaviour
	{
		public GUIText cleanlapcolour;
		public virtual void  OnTriggerEnter (Collider frontwheelreset)
		{
			if (timer.startTimer) {
				timer.cleanlap = false;
				cleanlapcolour.GetComponent<GUIText> ().material.color = Color.red;
			}
		}
}
