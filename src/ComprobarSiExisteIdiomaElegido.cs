using UnityEngine;
using UnityEngine.SceneManagement;

public class ComprobarSiExisteIdiomaElegido : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Awake () {
      if (PlayerPrefs.HasKey("IDIOMA")){
         SceneManager.LoadScene(1);
      }
    }

}
