/*
 * Toggles the car's headlights when a touch begins on the headlight texture. The light switches
 * between intensity 0 and 2, and the body, dashboard and needle materials get matching _Intensity
 * values.
 */
using System;
using UnityEngine;

	[Serializable]
	public class headlights : MonoBehaviour
	{
		public GUITexture headlighttexture;
		public Material BodyMaterial;
		
		public Material dashboard;
		
		public Material needles;
		
		public virtual void  Start ()
		{
			BodyMaterial.SetFloat ("_Intensity", 0);
			dashboard.SetFloat ("_Intensity", 0);
			needles.SetFloat ("_Intensity", 0);
		}
		
		public virtual void  Update ()
		{
			var finger_count = Input.touchCount;
			for (var i = 0; i < finger_count; i++) {
				var touch = Input.GetTouch (i);
				// Only the exact values 0 and 2 are recognised, so a light set to any other
				// intensity never toggles.
				if (touch.phase == TouchPhase.Began && headlighttexture.HitTest (touch.position) && GetComponent<Light> ().intensity == 0) {
					GetComponent<Light> ().intensity = 2;
					BodyMaterial.SetFloat ("_Intensity", 1);
					dashboard.SetFloat ("_Intensity", .5F);
					needles.SetFloat ("_Intensity", .5F);
				} else if (touch.phase == TouchPhase.Began && headlighttexture.HitTest (touch.position) && GetComponent<Light> ().intensity == 2) {
					GetComponent<Light> ().intensity = 0;
					BodyMaterial.SetFloat ("_Intensity", 0);
					dashboard.SetFloat ("_Intensity", 0);
					needles.SetFloat ("_Intensity", 0);
				}
			}
		}
}
