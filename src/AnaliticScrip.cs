/*
 * At Start, starts an analytics session, logs the screen named in nombrePantalla, or both,
 * depending on which flags are set.
 */
using UnityEngine;

public class AnaliticScrip : MonoBehaviour {
	public string nombrePantalla;
	public bool soloStartSesion;
	public bool soloMostrarPantalla;
	
	// Use this for initialization
	void Start () {

		if(soloStartSesion){
			CGUtilidadesGeneral.GAEmpezarSesion();
		}
		if(soloMostrarPantalla){
			CGUtilidadesGeneral.GAPantalla(nombrePantalla);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
