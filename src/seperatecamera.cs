/*
 * Detaches this object from its parent at Start so it moves independently.
 */
using System;
using UnityEngine;

	[Serializable]
	public class seperatecamera : MonoBehaviour
	{
		public virtual void  Start ()
		{
			transform.parent = null;
		}
}
