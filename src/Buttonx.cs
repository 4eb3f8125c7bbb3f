/*
 * Keeps a public flag that is true between a touch-down and the next touch-up or touch-exit, so
 * other scripts can poll whether this object is being held.
 */
using UnityEngine;

public class Buttonx : MonoBehaviour {
   public bool EstoyPulsando;
	// Use this for initialization
	void Start () {
	
	}
	
    void OnTouchDown()
    {
		EstoyPulsando = true;
      Debug.Log("estoy punsaldo el elefante");
    }

    void OnTouchUp()
    {
		EstoyPulsando = false;
    }

    void OnTouchStay()
    {
		if ( !EstoyPulsando && EstoyPulsando ) {
       EstoyPulsando = false;
		}
    }

    void OnTouchExit()
    {
	  EstoyPulsando = false;
    }

}
