/*
 * Marks the current lap as not clean when anything collides with or enters this object's trigger
 * while the lap timer runs. It also turns the lap-time text red until timer closes the lap and
 * sets it back to white.
 */
using System;
using UnityEngine;

	[Serializable]
	public class CleanLapMarker : MonoBehaviour
	{
		public GUIText cleanlapcolour;
		public GameObject findlaptime;
		public virtual void  Start ()
		{
			findlaptime = GameObject.Find ("LapTime");
			cleanlapcolour = findlaptime.GetComponent<GUIText> ();
		}
		
		public virtual void  OnCollisionEnter (Collision CarCollider)
		{
			if (timer.startTimer) {
				timer.cleanlap = false;
				cleanlapcolour.GetComponent<GUIText> ().material.color = Color.red;
			}
		}
		
		public virtual void  OnTriggerEnter (Collider frontwheelreset)
		{
			if (timer.startTimer) {
				timer.cleanlap = false;
				cleanlapcolour.GetComponent<GUIText> ().material.color = Color.red;
			}
		}
}
