/*
 * Shows the lock icon that fits one menu option by reading the unlock flag and requirement type
 * stored in PlayerPrefs for the option number in candadoOpcion. The icons are set at Start and
 * again on the first Update after any pause callback, so changes made while the app was away show
 * up.
 */
using UnityEngine;

public class controlCandado : MonoBehaviour
{
	public GameObject candado1;
	public GameObject candado2;
	public GameObject candado3;
	public GameObject candadoAbierto;
	public GameObject precioMonedas;
	public int candadoOpcion;
	/// <summary>
	/// Set by OnApplicationPause and cleared after the refresh, so each pause causes exactly one
	/// redraw.
	/// </summary>
	private bool aplicacionPausada = false;

	// Use this for initialization
	void Start ()
	{
		MostrarCandado ();
	}

	// Update is called once per frame
	void Update ()
	{

		if (aplicacionPausada) {
			MostrarCandado ();
			aplicacionPausada = false;
		}
	
	}

	void OnApplicationPause ()
	{
		aplicacionPausada = true;
	}
	
	public void MostrarCandado ()
	{
		print ("mostrar candado");
		
		candado1.SetActive (false);
		candado2.SetActive (false);
		candado3.SetActive (false);
		candadoAbierto.SetActive (false);
		
		// An unlocked option shows the open lock and hides the price. Requirement types 1, 4 and 5
		// all use candado1, and an unknown or missing type leaves every lock hidden.
		if (PlayerPrefs.GetString ("opcionDesbloqueada_" + candadoOpcion.ToString()) == "1") {
			candadoAbierto.SetActive (true);
			precioMonedas.SetActive (false);
		} else {
			if (PlayerPrefs.GetString ("file_TipoRequerimientoOpcion_" + candadoOpcion.ToString()) == "1") {
				candado1.SetActive (true);
			}
			if (PlayerPrefs.GetString ("file_TipoRequerimientoOpcion_" + candadoOpcion.ToString()) == "2") {
				candado2.SetActive (true);
			}
			
			if (PlayerPrefs.GetString ("file_TipoRequerimientoOpcion_" + candadoOpcion.ToString()) == "3") {
				candado3.SetActive (true);
			}	
			
			if (PlayerPrefs.GetString ("file_TipoRequerimientoOpcion_" + candadoOpcion.ToString()) == "4") {
				candado1.SetActive (true);
			}		
			
			if (PlayerPrefs.GetString ("file_TipoRequerimientoOpcion_" + candadoOpcion.ToString()) == "5") {
				candado1.SetActive (true);
			}	
		}

	}
}
