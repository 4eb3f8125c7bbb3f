using UnityEngine;

public class Cerrar_Mensaje_de_texto_mounstruo : MonoBehaviour {

public string strMensajeMounstruo;
GameObject objMensajeMounstruo;
AudioSource SonidoBoton;

	// Use this for initialization
	void Start () {
      objMensajeMounstruo = GameObject.Find(strMensajeMounstruo);
      SonidoBoton = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp () {
      SonidoBoton.Play();
      objMensajeMounstruo.SetActive(false);
	}
}
