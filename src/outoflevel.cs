/*
 * Logs a debug message whenever a collider enters this trigger.
 */
using System;
using UnityEngine;

	[Serializable]
	public class outoflevel : MonoBehaviour
	{
		public virtual void  OnTriggerEnter (Collider other)
		{
			Debug.Log ("poo");
		}
}
