/*
 * Trigger for the first sector. While the lap timer runs, it records the lap time on entry. The
 * indicator turns green when that time beats the best first sector and red when slower; an equal
 * time leaves it unchanged.
 */
using UnityEngine;

public class checkpointOne : MonoBehaviour {
	public static bool checkpoint1;
	public static float checkpoint1time;
	public GUITexture checkpointOneColour;
	public Texture2D red1 ;
	public Texture2D neut1 ;
	public Texture2D green1 ;
	
	void Awake() {
		checkpoint1 = false;
		
	}
	
	
	void OnTriggerEnter(Collider frontwheelreset){
		if (timer.startTimer) {
			checkpoint1 = true;
			checkpoint1time = timer.lapTime;
		}
		else if (timer.startTimer == false) {
			checkpoint1 = false;
		}
		
		
		
		if (checkpoint1time < timer.bestCheckpointOne) {
			checkpointOneColour.texture = green1;
			
		}
		
		
		
		if (checkpoint1time > timer.bestCheckpointOne) {
			checkpointOneColour.texture = red1;
		}
		
		
		
	}
}
