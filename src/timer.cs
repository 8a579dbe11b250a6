/*
 * Times laps on a track using static state that other scripts read and change. The start line
 * trigger starts the clock, and Update accumulates lap and session time. A later crossing after
 * both checkpoints closes the lap. Clean laps may set a best time, saved per game mode, track and
 * car, while each completed lap counts toward totallaps and resets the checkpoint lights after
 * three seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

	[Serializable]
	public class timer : MonoBehaviour
	{
		[NonSerialized]
		public static float lapTime=0;
		[NonSerialized]
		public static bool startTimer=false;
		[NonSerialized]
		public static bool cleanlap = true;
		[NonSerialized]
		public static float bestTime=0;
		[NonSerialized]
		public static float bestCheckpointOne=0;
		[NonSerialized]
		public static float bestCheckpointTwo=0;
		[NonSerialized]
		public static int totallaps=0;
		[NonSerialized]
		public static int totalcleanlaps=0;
		[NonSerialized]
		public static float totaltime=0;
		public GUITexture checkpointOneColour;
		public GUITexture checkpointTwoColour;
		public GUITexture checkpointThreeColour;
		
		public Texture2D red3;
		
		public Texture2D neut3;
		public Texture2D green3;
		public GUIText cleanlapcolour;

		/// <summary>
		/// Static fields outlive a scene, so every value is reset here. Saved bests default to 600
		/// seconds when no key exists for this mode, track and car.
		/// </summary>
		public virtual void  Awake ()
		{
			timer.totaltime = 0;
			timer.lapTime = 0;
			timer.startTimer = false;
			timer.bestTime = PlayerPrefs.GetFloat(Selectgamemode.gamemode + Selectgamemode.trackselected + "Total" + carselect.CarName, 600);
			timer.bestCheckpointOne = PlayerPrefs.GetFloat(Selectgamemode.gamemode + Selectgamemode.trackselected + "Sector1" + carselect.CarName, 600);
			timer.bestCheckpointTwo = PlayerPrefs.GetFloat(Selectgamemode.gamemode + Selectgamemode.trackselected + "Sector2" + carselect.CarName, 600);
			timer.totallaps=0;
			timer.totalcleanlaps=0;
			timer.cleanlap = true;
			GC.Collect ();
		}
		
		public virtual void  Update ()
		{
			if (timer.startTimer) {
				timer.lapTime += Time.deltaTime;
				timer.totaltime += Time.deltaTime;
			}
			// Forces a garbage collection once every 30 frames.
			if (Time.frameCount % 30 == 0) {
				System.GC.Collect();
			}
		}
		
		public virtual void  OnTriggerEnter (Collider frontwheelreset)
		{
			// The first crossing only starts the clock; a crossing without both checkpoint flags
			// set does nothing.
			if (!timer.startTimer) {
				timer.startTimer = true;
				checkpointThreeColour.texture = green3;
				StartCoroutine (resetlights ());
			} else if (timer.startTimer && checkpointOne.checkpoint1 && checkpointTwo.checkpoint2 && timer.cleanlap) {
					// Runs before lapTime is zeroed because it compares the finished lap time.
					besttime ();
					checkpointOne.checkpoint1 = false;
					checkpointTwo.checkpoint2 = false;
					lapTime = 0;
					StartCoroutine (resetlights ());
					timer.cleanlap = true;
					cleanlapcolour.GetComponent<GUIText> ().material.color = Color.white;
					timer.totalcleanlaps++;
					timer.totallaps++;
			} else if (timer.startTimer && checkpointOne.checkpoint1 && checkpointTwo.checkpoint2 && (timer.cleanlap == false)) {
				checkpointThreeColour.texture = red3;
				checkpointOne.checkpoint1 = false;
				checkpointTwo.checkpoint2 = false;
				lapTime = 0;
				StartCoroutine (resetlights ());
				timer.cleanlap = true;
				cleanlapcolour.GetComponent<GUIText> ().material.color = Color.white;
				timer.totallaps++;
			}
		}
		
		public virtual void  besttime ()
		{
			// Lower times win. A 95.2 s lap against the default 600 becomes the new best and saves
			// all three times; an equal time changes nothing; a slower one shows red.
			if (!(lapTime >= bestTime)) {
				bestTime = lapTime;
				bestCheckpointOne = checkpointOne.checkpoint1time;
				bestCheckpointTwo = checkpointTwo.checkpoint2time;
				checkpointThreeColour.texture = green3;
				PlayerPrefs.SetFloat (Selectgamemode.gamemode + Selectgamemode.trackselected + "Sector1" + carselect.CarName, bestCheckpointOne);
				PlayerPrefs.SetFloat (Selectgamemode.gamemode + Selectgamemode.trackselected + "Sector2" + carselect.CarName, bestCheckpointTwo);
				PlayerPrefs.SetFloat (Selectgamemode.gamemode + Selectgamemode.trackselected + "Total" + carselect.CarName, bestTime);
			} else if (!(lapTime <= bestTime))
				checkpointThreeColour.texture = red3;
		}
		
		public virtual IEnumerator  resetlights ()
		{
			// Lights return to neutral three seconds after the crossing.
			yield return new WaitForSeconds(3);
			checkpointOneColour.texture = neut3;
			checkpointTwoColour.texture = neut3;
			checkpointThreeColour.texture = neut3;
		}
		}
