using UnityEngine;
using UnityEngine.SceneManagement;

public class CambioIdioma : MonoBehaviour {

  public int NumEscena;
  AudioSource SonidoBoton;

  public int NumIdioma;

	// Use this for initialization
	void Start () {
      SonidoBoton = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseUp () {
    	SonidoBoton.Play ();

      PlayerPrefs.SetInt("IDIOMA", NumIdioma);
      PlayerPrefs.Save(); 
      SceneManager.LoadScene(NumEscena);

    }

}
