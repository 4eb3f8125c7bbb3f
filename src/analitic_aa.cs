using UnityEngine;

public class analitic_aa : MonoBehaviour {

	// Use this for initialization
	void Start () {
        CGUtilidadesGeneral.GAPantalla("Mini Juego");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
