using UnityEngine;

public class ControladorMenuPrincipal : MonoBehaviour {
    private bool aplicacionPausada;
	// Use this for initialization
	void Start () {
       
        AdinCube.Banner.Show(AdinCube.Banner.Size.Banner, AdinCube.Banner.Position.BottomLeft);

    }
    void Awake() {
    //Compruebo si han bloqueado alguna opción
    CGUtilidadesGeneral.ComprobarBloqueoOpciones();
    }

    // Update is called once per frame
    void Update () {
        if (aplicacionPausada == true)
        {
            CGUtilidadesGeneral.ComprobarBloqueoOpciones();
            aplicacionPausada = false;

        }
    }
    void OnApplicationPause(){
        aplicacionPausada = true;
    }
}
