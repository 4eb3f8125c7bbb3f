/*
 * Handles taps on an option button: pressing shrinks the button and plays a click sound, and
 * releasing restores its size, then opens a survey, shows a lock message prefab, or slides the
 * main camera to the option screen. PlayerPrefs holds all shared state: the option's lock flag,
 * its requirement type and values, LEVEL, and control_mensajes_general, which blocks a second
 * message while it is 1. ComprobarDesbloqueo checks the requirements and saves an unlock, while
 * OnMouseUp only reads the stored lock flag.
 */
using UnityEngine;

public class PG_Boton_Elegir_Opcion : PG_Clase_Comunicadora
{
	int varNivelRequerido;
	/// <summary>
	/// Public so it can be set per button. It builds every PlayerPrefs key the class reads; for
	/// example, 3 gives opcionDesbloqueada_3.
	/// </summary>
	public int varOpcionElegida;
	int varTipoDesbloqueo;

	public GameObject PrefaMensajeMonedas;
	public GameObject PrefaMensajeMonedasYNivel;
	public GameObject PrefaMensajeOpcionNivel;
	public GameObject PrefaMensajeOpcionDescarga;
	public GameObject PrefaMensajeOpcionNivelYDescarga;
	public GameObject PrefaEncuesta;

	// Use this for initialization
	void Start()
	{


	}

	void OnMouseDown()
	{
		pg_Control_Audio_Efectos.PlaySonidoBoton();
		// Divides x and y by 1.2 as press feedback and leaves z alone. OnMouseUp multiplies by 1.2
		// again, so a scale of 1.2 goes to 1.0 and back.
		gameObject.transform.localScale = new Vector3( (transform.localScale.x/1.2f), (transform.localScale.y/1.2f), transform.localScale.z);

		
	}

	// Update is called once per frame
	void Update()
	{

	}
	
	void OnMouseUp()
	{

		gameObject.transform.localScale = new Vector3((transform.localScale.x*1.2f), (transform.localScale.y*1.2f), transform.localScale.z);

		// The survey takes priority: while mostrarEncuesta is "1" and encuestaRealizada is 0, no
		// lock check or navigation happens.
		if(PlayerPrefs.GetString("mostrarEncuesta") == "1" && PlayerPrefs.GetInt("encuestaRealizada") == 0)
		{
			// Setting the flag here makes every lock message branch skip while the survey is
			// showing.
			PlayerPrefs.SetInt("control_mensajes_general",1);
			//mostrar encuesta.
			Instantiate(PrefaEncuesta);
		}else
		{


			//control de desbloqueo...
			if(PlayerPrefs.GetString("opcionDesbloqueada_"+varOpcionElegida) == "0")
			{

				// GetString returns an empty string for an absent key, so a missing or non-numeric
				// requirement makes int.Parse throw.
				varTipoDesbloqueo = int.Parse(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+varOpcionElegida).Trim());

				PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);
				
				//tipo monedas...
				if(varTipoDesbloqueo == 1 && PlayerPrefs.GetInt("control_mensajes_general")==0)
				{
					// Types 1 to 5 each map to one prefab, and any other value shows nothing. Each
					// branch sets the flag to 1, so at most one message opens per release.
					Instantiate(PrefaMensajeMonedas);
					PlayerPrefs.SetInt("control_mensajes_general",1);
				}
				
				//requerimientos de tipo app externa...
				if(varTipoDesbloqueo == 2  && PlayerPrefs.GetInt("control_mensajes_general")==0)
				{
					Instantiate(PrefaMensajeOpcionDescarga);
					PlayerPrefs.SetInt("control_mensajes_general",1);

				}
				
				//descarga and nivel
				if(varTipoDesbloqueo == 3  && PlayerPrefs.GetInt("control_mensajes_general")==0)
				{				
					Instantiate(PrefaMensajeOpcionNivelYDescarga);
					PlayerPrefs.SetInt("control_mensajes_general",1);

				}
				
				//solo nivel...
				if(varTipoDesbloqueo == 4  && PlayerPrefs.GetInt("control_mensajes_general")==0)
				{
					Instantiate(PrefaMensajeOpcionNivel);
					PlayerPrefs.SetInt("control_mensajes_general",1);

				}
				
				//nivel y monedas
				if(varTipoDesbloqueo == 5  && PlayerPrefs.GetInt("control_mensajes_general")==0)
				{
					Instantiate(PrefaMensajeMonedasYNivel);
					PlayerPrefs.SetInt("control_mensajes_general",1);

				}
			}else
			{
				PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);
				// Moves the camera's x to 31.46 over 0.5 seconds and records screen 3. Any stored
				// value other than "0" reaches here, including an absent key.
				LeanTween.moveX(Camera.main.gameObject,31.46f, 0.5f);
				PlayerPrefs.SetInt("PANTALLA_ACTUAL",3);
			}




		}




	}

	//comprobando el requerimiento de desbloqueo de la opcion...
	void ComprobarDesbloqueo()
	{
		
		//consultando los requerimientos de la opcion a visualizar...
		varTipoDesbloqueo = int.Parse(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+varOpcionElegida).Trim());
		
		// In this method, type 1 means a level requirement, and only types 1 to 3 are handled. A
		// locked option of any other type gets no response.
		if(PlayerPrefs.GetString("opcionDesbloqueada_"+varOpcionElegida) == "0")
		{

			//por nivel..
			if(varTipoDesbloqueo == 1)
			{
				// With LEVEL 5 and a stored requirement of "4", the option opens and is saved as
				// "1", so later calls take the already-unlocked branch.
				if(PlayerPrefs.GetInt("LEVEL") >= int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_"+varOpcionElegida).Trim()))
				{
					PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);
					LeanTween.moveX(Camera.main.gameObject,31.46f, 0.5f);
					PlayerPrefs.SetInt("PANTALLA_ACTUAL",3);
					PlayerPrefs.SetString("opcionDesbloqueada_"+varOpcionElegida, "1");
					
				}else
				{
					PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);

					if(PlayerPrefs.GetInt("control_mensajes_general")==0)
					{
						Instantiate(PrefaMensajeOpcionNivel);
						PlayerPrefs.SetInt("control_mensajes_general",1);

					}

				}
			}
			
			//requerimientos de tipo app externa...
			if(varTipoDesbloqueo == 2)
			{
				//consultar la opción si ya se tiene instalada
				string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_"+varOpcionElegida).Trim();
				// The option's app number selects a second key, and that key's value is what
				// DetectarAppInstalada receives.
				if(CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_"+numeroApp)))
				{


					PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);
					LeanTween.moveX(Camera.main.gameObject,31.46f, 0.5f);
					PlayerPrefs.SetInt("PANTALLA_ACTUAL",3);
					PlayerPrefs.SetString("opcionDesbloqueada_"+varOpcionElegida, "1");

					//analytics...
					if(PlayerPrefs.GetInt("analyticsOpcion_" + varOpcionElegida.ToString()) == 0)
					{
						// This flag limits the analytics event to the first unlock of each option.
						PlayerPrefs.SetInt("analyticsOpcion_" + varOpcionElegida.ToString(),1);
						CGUtilidadesGeneral.GAEvento("DescargaMiniIcono","App_Obligatoria","numeroOpcion" + varOpcionElegida.ToString(),1);
					}



					
				}else
				{
					PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);

					if(PlayerPrefs.GetInt("control_mensajes_general")==0)
					{
						Instantiate(PrefaMensajeOpcionDescarga);
						PlayerPrefs.SetInt("control_mensajes_general",1);

					}




				}
			}
			
			//descarga and nivel
			if(varTipoDesbloqueo == 3)
			{
				
				//consultar la opción si ya se tiene instalada
				string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_"+varOpcionElegida).Trim();
				
				// Both the level and the app must qualify, and && checks the app only once the
				// level suffices.
				if(PlayerPrefs.GetInt("LEVEL") >= int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_"+varOpcionElegida).Trim()) && CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_"+numeroApp)))
				{

					PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);
					LeanTween.moveX(Camera.main.gameObject,31.46f, 0.5f);
					PlayerPrefs.SetInt("PANTALLA_ACTUAL",3);
					PlayerPrefs.SetString("opcionDesbloqueada_"+varOpcionElegida, "1");
					//analytics...
					if(PlayerPrefs.GetInt("analyticsOpcion_" + varOpcionElegida.ToString()) == 0)
					{
						PlayerPrefs.SetInt("analyticsOpcion_" + varOpcionElegida.ToString(),1);
						CGUtilidadesGeneral.GAEvento("DescargaMiniIcono","App_Obligatoria","numeroOpcion" + varOpcionElegida.ToString(),1);
					}

					
				}else
				{
					PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);

					if(PlayerPrefs.GetInt("control_mensajes_general")==0)
					{
						Instantiate(PrefaMensajeOpcionNivelYDescarga);
						PlayerPrefs.SetInt("control_mensajes_general",1);
					}


				}
			}
			
		}else
		{
			//producto ya desbloqueado...
			PlayerPrefs.SetInt("opcionElegida", varOpcionElegida);
			LeanTween.moveX(Camera.main.gameObject,31.46f, 0.5f);
			PlayerPrefs.SetInt("PANTALLA_ACTUAL",3);
		}
		
	}	
}
