/*
 * Puts the rigidbody to sleep on Awake until contact or a force wakes it.
 */
using System;
using UnityEngine;

	[Serializable]
	public class rigidbodysleep : MonoBehaviour
	{
		public virtual void  Awake ()
		{
			GetComponent<Rigidbody> ().Sleep ();
		}
}
