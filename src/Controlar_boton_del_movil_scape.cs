/*
 * Handles the phone back key on a four-panel menu whose current panel is kept in PANTALLA_ACTUAL.
 * Panel 1 opens the exit prompt and panels 2 to 4 slide the camera back one panel. While
 * control_mensajes_general is 1, the key does nothing.
 */
using UnityEngine;

public class Controlar_boton_del_movil_scape : MonoBehaviour {

  int varPantallaActual;

 public GameObject mensajeSalirApliacion;
 public GameObject encuesta;

// Use this for initialization
	void Start () {
      // Each load of this scene starts at panel 1 with no message open.
      PlayerPrefs.SetInt("PANTALLA_ACTUAL", 1);
      PlayerPrefs.SetInt("control_mensajes_general", 0);
	}
	
	// Update is called once per frame
	void Update () {
     if (Input.GetKeyDown (KeyCode.Escape)) { 
        varPantallaActual = PlayerPrefs.GetInt("PANTALLA_ACTUAL");
       if ((varPantallaActual == 1) && (PlayerPrefs.GetInt("control_mensajes_general") == 0)) {
          Instantiate(mensajeSalirApliacion);
          // Prevents further presses from stacking prompts until other code sets the flag back to
          // 0.
          PlayerPrefs.SetInt("control_mensajes_general", 1); 
       }
       if ((varPantallaActual == 2) && (PlayerPrefs.GetInt("control_mensajes_general") == 0)) {
         LeanTween.cancelAll();
         // Camera x is 0, 15.42 and 31.45 for panels 1 to 3. From panel 3, for example, it tweens
         // to 15.42 over 0.3 s and records panel 2. Cancelling first stops an earlier tween from
         // fighting this one.
         LeanTween.moveX(Camera.main.gameObject,0f,0.3f);
         PlayerPrefs.SetInt("PANTALLA_ACTUAL", 1);
       }
       if ((varPantallaActual == 3) && (PlayerPrefs.GetInt("control_mensajes_general") == 0)) {
         LeanTween.cancelAll();
         LeanTween.moveX(Camera.main.gameObject,15.42f,0.3f);
         PlayerPrefs.SetInt("PANTALLA_ACTUAL", 2);
       }
       if ((varPantallaActual == 4) && (PlayerPrefs.GetInt("control_mensajes_general") == 0)) {
         LeanTween.cancelAll();
         LeanTween.moveX(Camera.main.gameObject,31.45f,0.3f);
         PlayerPrefs.SetInt("PANTALLA_ACTUAL", 3);
       }
     }
	}
}
