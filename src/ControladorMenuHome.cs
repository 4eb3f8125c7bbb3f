/*
 * Unlocks options and offers a survey on the home menu. Awake walks options 1 to 9, and any whose
 * "opcionDesbloqueada_" value is exactly "0" becomes "1" when its requirement type is met. Type
 * "1" needs a level, type "2" an installed app, and type "3" both. Start shows the survey prefab
 * when it was not completed and "mostrarEncuesta" is "1".
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorMenuHome : MonoBehaviour {
  public GameObject prefabsEncuesta;
  // Use this for initialization
  void Start () {
    if (PlayerPrefs.GetInt("encuestaRealizada") == 0 && PlayerPrefs.GetString("mostrarEncuesta") == "1")
        {
          Instantiate(prefabsEncuesta);

      PlayerPrefs.SetInt("control_mensajes_general", 1);

    }

  }
  void Update() {

  }
    void Awake()
    {


    //ACTIVAR OPCIONES Y ARMAS
    for (int i = 1; i < 10; i++) {
      // Only the exact text "0" is considered, so options already unlocked or with any other
      // stored value are left as they are.
      if (PlayerPrefs.GetString("opcionDesbloqueada_" + i.ToString()) == "0") {
                //Desbloqueo automatico por nivel
                if (PlayerPrefs.GetString("file_TipoRequerimientoOpcion_" + i.ToString()) == "1")
                {
                  // int.Parse throws if the stored required level is not an integer.
                  if (PlayerPrefs.GetInt("LEVEL") >= int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_" + i.ToString())))
                  {
                    PlayerPrefs.SetString("opcionDesbloqueada_" + i.ToString(), "1");
                  }
                }



                //Desbloqueo automatico por app
                if (PlayerPrefs.GetString("file_TipoRequerimientoOpcion_" + i.ToString()) == "2") {
                    // The option stores an app number whose key suffix leads to that app's package
                    // name.
                    string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_" + i.ToString());
                    if (CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroApp)))
                    {
                    PlayerPrefs.SetString("opcionDesbloqueada_" + i.ToString(), "1");

                }
                }


                //Desbloqueo automatico por nivel Y app
                if (PlayerPrefs.GetString("file_TipoRequerimientoOpcion_" + i.ToString()) == "3") {
                    string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_" + i.ToString());
                    // The level is tested first, so app detection runs only when the level
                    // requirement is already met.
                    if (PlayerPrefs.GetInt("LEVEL") >= int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_" + i.ToString()))){
                        if (CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_" + numeroApp)))
                        {
                        PlayerPrefs.SetString("opcionDesbloqueada_" + i.ToString(), "1");

                    }

                }
                }
            }
        }

        }
}
