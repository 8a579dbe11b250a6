/*
 * Culls layer 11 beyond 500 units; zero entries keep the camera's far clip distance.
 */
using UnityEngine;

public class cullingdistances : MonoBehaviour {
	
	
	
	void  Start (){
		
		float[] distances = new float[32];
		
		distances[11] = 500;

		
		GetComponent<Camera>().layerCullDistances = distances;
		
		
	}
}
