/*
 * Moves a rigidbody forward along world Z at a speed set from the keypad, and wraps its local Z
 * back to the negative limit once it passes the positive one, so the surface can scroll without
 * end. Keypad plus and minus step the velocity, and keypad multiply toggles the motion.
 */
using UnityEngine;
[System.Serializable]
public class EndlessMovingSurface : MonoBehaviour
{
    public bool move;
    public float velocity = 1;
    public float deltaVelocityOnKey = 1;
    public float maxVelocity = 20;
    public float positionLimit = 400;
      public virtual void  Start (){

    }
    public virtual void  Update ()
    { 

        if (Input.GetKeyDown(KeyCode.KeypadPlus))
        {    
            velocity+=deltaVelocityOnKey;
        }
         if (Input.GetKeyDown(KeyCode.KeypadMinus))
        {
            velocity-=deltaVelocityOnKey;
        }
        if (Input.GetKeyDown(KeyCode.KeypadMultiply))
        {
            move=!move;
        }
    }

    public virtual void  FixedUpdate (){
       if (move)
       {
           // The wrap is checked before the move, so the object can overshoot positionLimit by one
           // step before it jumps back.
           if (transform.localPosition.z > positionLimit)
           {
               Vector3 position = transform.localPosition;
               position.z = -positionLimit;
               transform.localPosition = position;
           }
           // Key presses can push the field past the limit, but each physics step writes it back
           // into range before it is used.
           velocity = Mathf.Clamp(velocity, -maxVelocity, maxVelocity);
           
           // Inside FixedUpdate, Time.deltaTime gives the fixed step; at velocity 20 and 0.02 s
           // this is 0.4 units per step.
           GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + Vector3.forward * velocity * Time.deltaTime);
       } 
    }
}
