/*
 * Applies graphics options at Start from the quality level and saved flags.
 */
using System;
using UnityEngine;

	[Serializable]
	public class qualitycontrol : MonoBehaviour
	{
		public virtual void  Start ()
		{
			var quality = QualitySettings.GetQualityLevel ();
			// Levels 0 and 1 turn off the component named TOD_Rays.
			if (quality <= 1)
				(GetComponent ("TOD_Rays") as MonoBehaviour).enabled = false;
			var shadowState = PlayerPrefs.GetInt ("Shadowstate");
			// A missing key reads as 0, which enables shadows; other values leave them unchanged.
			if (shadowState == 1)
				QualitySettings.shadows = ShadowQuality.Disable;
			else if (shadowState == 0)
				QualitySettings.shadows = ShadowQuality.All;
			var FXAAstate = PlayerPrefs.GetInt ("FXAAstate");
			if (FXAAstate == 1)
				(GetComponent ("FXAA") as MonoBehaviour).enabled = false;
		}
		}
