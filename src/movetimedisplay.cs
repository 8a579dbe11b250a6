/*
 * Detaches the object on Awake and resets it to the world origin, unrotated.
 */
using System;
using UnityEngine;

	[Serializable]
	public class movetimedisplay : MonoBehaviour
	{
		public virtual void  Awake ()
		{
			transform.parent = null;
			transform.position = Vector3.zero;
			transform.rotation = Quaternion.identity;
		}
}
