/*
 * The scene's sound effects: the button and coin sounds play while pg_reproducirAudio is 1, and
 * the background music can be stopped.
 */
using UnityEngine;

public class PG_Control_Audio_Efectos : MonoBehaviour
{
	public AudioSource sonidoBoton;
	public AudioSource sonidoMoneda;
	public AudioSource musicaFondo;

	public void PlaySonidoBoton ()
	{
		if (PlayerPrefs.GetInt ("pg_reproducirAudio") == 1) {
			sonidoBoton.Play ();
		}
	}

	public void PlaySonidoMoneda ()
	{
		if (PlayerPrefs.GetInt ("pg_reproducirAudio") == 1) {
			sonidoMoneda.Play ();
		}
	}

	public void SilenciarMusica ()
	{
		musicaFondo.Stop ();
	}
}
