/*
 * When an object tagged Car collides with this object, loads the Max scene in place of the current
 * one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class LoadMax : MonoBehaviour 
{
     public virtual void  OnCollisionEnter  ( Collision col ) 
     {
         if ( col.gameObject.tag == "Car" ) SceneManager.LoadScene("Max",LoadSceneMode.Single);
     }
}
