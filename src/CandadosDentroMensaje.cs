/*
 * Shows lock icons for the option stored in "opcionElegida": CandadoV when its requirement is met
 * and CandadoX when not. The three requirement flags (level, coins, installed app) are checked
 * independently in Start, so each flag that is set activates one of the two icons. When
 * soloParaOffertWorks is set, the mini icon's app is checked on every enable and again on the
 * first Update after a pause. That check either shows CandadoV, shows the download icon, or hides
 * both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class CandadosDentroMensaje : MonoBehaviour {
  public GameObject CandadoX;
  public GameObject CandadoV;
  public GameObject IconoDescargar;
  public bool CandadoNivel;
  public bool CandadoDescarga;
  public int numeroMiniIcono;
  public bool soloParaOffertWorks;
  public bool CandadoMonedas;
  private bool aplicacionPausada;

  // Use this for initialization
  void Start() {
    if (CandadoNivel) {
      // The required level is kept as a string per option and parsed with int.Parse, which throws
      // if the stored text is not an integer.
      if (PlayerPrefs.GetInt("LEVEL") >= int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_" + PlayerPrefs.GetInt("opcionElegida").ToString()))) {
        CandadoV.SetActive(true);
      } else {
        CandadoX.SetActive(true);
      }
    }
    if (CandadoMonedas) {
      if (PlayerPrefs.GetInt("monedasTotales") >= int.Parse(PlayerPrefs.GetString("file_MonedasRequeridasOpcion_" + PlayerPrefs.GetInt("opcionElegida").ToString()))) {
        CandadoV.SetActive(true);
      } else {
        CandadoX.SetActive(true);
      }
    }
    if (CandadoDescarga) {
      // The option stores only an app number, which then becomes the key suffix that holds that
      // app's package name.
      string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_" + PlayerPrefs.GetInt("opcionElegida").ToString());
      if (CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroApp))) {
        CandadoV.SetActive(true);
      } else {
        CandadoX.SetActive(true);
      }
    }
  }
  void OnEnable() {

    if (soloParaOffertWorks) {

      // The literal text "null" marks a slot with no app, and then both the lock and the download
      // icon are hidden.
      if (PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroMiniIcono) != "null") {
        if (CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroMiniIcono))) {
          CandadoV.SetActive(true);
          IconoDescargar.SetActive(false);
        } else {
          IconoDescargar.SetActive(true);
          CandadoV.SetActive(false);
        }
      } else {
        IconoDescargar.SetActive(false);
        CandadoV.SetActive(false);
      }
    }
  }

  void Update() {
    // The flag is set by OnApplicationPause and cleared after one re-check, so the install test
    // runs once per return from pause and not every frame.
    if(aplicacionPausada == true){
      if (soloParaOffertWorks) {

        if (PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroMiniIcono) != "null") {
          if (CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroMiniIcono))) {
            CandadoV.SetActive(true);
            IconoDescargar.SetActive(false);
          } else {
            IconoDescargar.SetActive(true);
            CandadoV.SetActive(false);
          }
        } else {
          IconoDescargar.SetActive(false);
          CandadoV.SetActive(false);
        }
      }
      aplicacionPausada = false;

    }
      
  }
  void OnApplicationPause() {
    
    aplicacionPausada = true;
  }
}
