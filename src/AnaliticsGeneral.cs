/*
 * Sends configurable analytics calls (a session start, a screen view and an event) when the object
 * starts, when it is clicked, or both, depending on usarAlStart and usarAlClick. Each flag acts on
 * its own, so one trigger can send all three, always in the order session, screen, event.
 */
using UnityEngine;

public class AnaliticsGeneral : MonoBehaviour
{
	public bool usarAlStart;
	public bool usarAlClick;
	public bool soloStartSesion;
	public bool soloMostrarPantalla;
	public string nombrePantalla;
	public bool soloMostrarEvento;
	public string categoriaEvento;
	public string accionEvento;
	public string etiquetaEvento;
	public int valorEvento;
	
	// Use this for initialization
	void Start ()
	{
		if (usarAlStart) {
			if (soloStartSesion) {
				CGUtilidadesGeneral.GAEmpezarSesion ();
			}
			if (soloMostrarPantalla) {
				CGUtilidadesGeneral.GAPantalla (nombrePantalla);
			}
			if (soloMostrarEvento) {
				CGUtilidadesGeneral.GAEvento (categoriaEvento, accionEvento, etiquetaEvento, valorEvento);
			}
		}
	}
	
	/// <summary>
	/// Unity calls this only when the object has a collider that receives the click.
	/// </summary>
	public void OnMouseDown ()
	{
		if (usarAlClick) {
			if (soloStartSesion) {
				CGUtilidadesGeneral.GAEmpezarSesion ();
			}
			if (soloMostrarPantalla) {
				CGUtilidadesGeneral.GAPantalla (nombrePantalla);
			}
			if (soloMostrarEvento) {
				CGUtilidadesGeneral.GAEvento (categoriaEvento, accionEvento, etiquetaEvento, valorEvento);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
