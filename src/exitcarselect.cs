/*
 * When a touch ends over the exit texture, shows the loading object, requests the game mode scene,
 * and saves the chosen car's number and name to PlayerPrefs.
 */
using System;
using UnityEngine;

	[Serializable]
	public class exitcarselect : MonoBehaviour
	{
		public GUITexture exit;
		public GameObject loading;
		public virtual void  Awake ()
		{
			// Hidden until an exit is requested.
			loading.SetActive (false);
		}
		
		public virtual void  Update ()
		{
			var finger_count = Input.touchCount;
			for (var i = 0; i < finger_count; i++) {
				var touch = Input.GetTouch (i);
				if (touch.phase == TouchPhase.Ended && exit.HitTest (touch.position)) {
					loading.SetActive (true);
					Application.LoadLevel ("gamemode");
					PlayerPrefs.SetInt ("carselectnumber", carselect.carselectnumber);
					PlayerPrefs.SetString ("carselect", carselect.CarName);
					PlayerPrefs.Save ();
				}
			}
		}
}
