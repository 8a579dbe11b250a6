/*
 * Trigger for the second sector. While the lap timer runs, it records the lap time on entry. The
 * indicator turns green when that time beats the best second sector and red when slower; an equal
 * time leaves it unchanged.
 */
using UnityEngine;

public class checkpointTwo : MonoBehaviour {
	public static bool checkpoint2;
	public  static float checkpoint2time;
	public GUITexture checkpointTwoColour;
	public Texture2D red2 ;
	public Texture2D neut2 ;
	public Texture2D green2 ;
	
	void Awake() {
		checkpoint2 = false;
		
	}
	
	
	void OnTriggerEnter(Collider frontwheelreset){
		if (timer.startTimer) {
			checkpoint2 = true;
			checkpoint2time = timer.lapTime;
			
		}
		else if (timer.startTimer == false) {
			checkpoint2 = false;
		}
		
		
		
		if (checkpoint2time < timer.bestCheckpointTwo) {
			checkpointTwoColour.texture = green2;
			
		}
		
		
		
		if (checkpoint2time > timer.bestCheckpointTwo) {
			checkpointTwoColour.texture = red2;
		}
		
		
	}
}
