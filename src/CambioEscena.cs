/*
 * Scene-change button. A press plays a click and shrinks the button. A release restores its size,
 * can clear the shared message flag, may show an interstitial ad, and then either reloads the
 * current scene or loads scene NumEscena. Music is silenced only on the load path.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CambioEscena : PG_Clase_Comunicadora {

   public int NumEscena;
   public bool quitarMusicaFondo;
   public bool recargarEscena;
   public bool resetearControlMensaje;
   public bool mostrarAnuncioUnity;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown () {
    	pg_Control_Audio_Efectos.PlaySonidoBoton();
    	// Dividing by 1.2 here and multiplying by 1.2 on release gives back the original scale, so
    	// presses and releases must come in pairs.
    	gameObject.transform.localScale = new Vector3(transform.localScale.x / 1.2f,
              	                                  transform.localScale.y / 1.2f,
                                               	  transform.localScale.z);    

	}

    void OnMouseUp() {
      gameObject.transform.localScale = new Vector3(transform.localScale.x * 1.2f,
                                                        transform.localScale.y * 1.2f,
                                                        transform.localScale.z);
    if (resetearControlMensaje) {
    PlayerPrefs.SetInt("control_mensajes_general", 0);
    }

     if (recargarEscena) {
      // The ad shows only when this button allows it, the stored option is "1", the ad is ready
      // and a roll of 0–99 falls below the stored frequency. For example, a frequency of "25"
      // shows it on about a quarter of releases. The frequency must be integer text or int.Parse
      // throws.
      if ((mostrarAnuncioUnity) && (PlayerPrefs.GetString("file_MostrarAdsFinalOpcion") == "1") && (Random.Range(0,100) < int.Parse(PlayerPrefs.GetString("file_FrecuenciaMostrarAdsFinalOpcion"))) && AdinCube.Interstitial.IsReady()) {  
      	AdinCube.Interstitial.Show();
      }
      SceneManager.LoadScene(SceneManager.GetActiveScene().name);
      
      
     } else {
      if ((mostrarAnuncioUnity) && (PlayerPrefs.GetString("file_MostrarAdsFinalOpcion") == "1") && (Random.Range(0,100) < int.Parse(PlayerPrefs.GetString("file_FrecuenciaMostrarAdsFinalOpcion"))) && AdinCube.Interstitial.IsReady()) {  	
      	AdinCube.Interstitial.Show();
      }
      if (quitarMusicaFondo) {
        pg_Control_Audio_Efectos.SilenciarMusica();
      }  
      SceneManager.LoadScene(NumEscena);
     }
    }

}
