/*
 * On click, checks whether one fixed Android package is installed and shows respuestaSi or
 * respuestaNo, hiding the other.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetectarAplicacionInstalada: MonoBehaviour {
  public GameObject respuestaSi;
  public GameObject respuestaNo;
 
    void Start()
    {
       
    }

    void OnMouseDown()
    {
        if (CGUtilidadesGeneral.DetectarAppInstalada("net.electric.screen.x"))
        { respuestaSi.SetActive(true);
            respuestaNo.SetActive(false);
        }
        else
        {
            respuestaNo.SetActive(true);
            respuestaSi.SetActive(false);
        }

    }
}
