/*
 * Button for a promoted app. It takes its sprite from the array of downloaded sprites on the
 * ControladorInicial object. When AbrirUrl is called, it opens the app's Play Store page and logs
 * an analytics event labelled with the button's role.
 */
using UnityEngine;
using UnityEngine.UI;

public class botonUIMiniIcono : MonoBehaviour {
    VisualHipnosisControladorPrincipal varCargarSprites;
    public int numeroMiniIconoArray;
    public bool masJuegosGratis;
    public bool pulsadoBotonBack;
    public bool pulsadoBotonSalir;
    public bool tiendaDescargas;
    string accionEvento;


	// Use this for initialization
	void Start () {
        // The first true flag in this order sets the label. With none set, the fallback label is
        // used.
        if (masJuegosGratis)
            accionEvento = "Mas_Juegos_Gratis";
        else if (pulsadoBotonBack)
            accionEvento = "pulsado_boton_back";
        else if (pulsadoBotonSalir)
            accionEvento = "pulsado_boton_salir";
        else if (tiendaDescargas)
            accionEvento = "Tienda_descargas_recompensadas";
        else
            accionEvento = "Desconocido, algo falla";
	}
	
	void OnEnable () {
        // Runs before Start and on every re-enable, so ControladorInicial must already exist in
        // the scene.
        varCargarSprites = GameObject.Find("ControladorInicial").GetComponent<VisualHipnosisControladorPrincipal>();	
	}

    public void AbrirUrl() {
        // Preference keys count from 1 while the array counts from 0, so slot 0 reads
        // file_PNMiniIconoApp_1. The stored utmCodigo is appended to the URL.
        int varNumeroMiniIconoArray = numeroMiniIconoArray + 1;
        // The click does nothing until this slot's sprite has loaded.
        if (varCargarSprites.wwwSprite[numeroMiniIconoArray] != null) {
          Application.OpenURL("https://play.google.com/store/apps/details?id=" + 
              PlayerPrefs.GetString("file_PNMiniIconoApp_" + varNumeroMiniIconoArray.ToString()) +
              PlayerPrefs.GetString("utmCodigo"));
          CGUtilidadesGeneral.GAEvento("PulsadoMiniIcono", accionEvento + " icono_" + varNumeroMiniIconoArray.ToString(), string.Empty, 1);
        }
    }

    // Update is called once per frame
    void Update () {
        // Polls every frame, so the icon appears as soon as its download fills the slot.
        if (varCargarSprites.wwwSprite[numeroMiniIconoArray] != null) {
          this.gameObject.GetComponent<Image>().sprite = varCargarSprites.wwwSprite[numeroMiniIconoArray];
        }
	}
}
