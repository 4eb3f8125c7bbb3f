/*
 * Test button. With masmonedas set, a press adds 100 earned coins, recomputes the total with the
 * same LEVEL × monedasFactor + earned formula as the survey, and prints it. Otherwise it only
 * calls ComprobarBloqueoOpciones.
 */
using UnityEngine;

public class pruebaSendmesage : MonoBehaviour {

  public bool masmonedas;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
      if (masmonedas) {
       PlayerPrefs.SetInt("monedasConseguidas", PlayerPrefs.GetInt("monedasConseguidas") + 100);
       PlayerPrefs.SetInt("monedasTotales", PlayerPrefs.GetInt("LEVEL") * PlayerPrefs.GetInt("monedasFactor") + PlayerPrefs.GetInt("monedasConseguidas"));
       print("mas monedas.... " + PlayerPrefs.GetInt("monedasTotales"));
      } else {
      CGUtilidadesGeneral.ComprobarBloqueoOpciones();
      }
    }

}
