/*
 * Static helpers shared by the menu scripts: analytics calls through the GoogleAnalyticsV4
 * component on the object named GAv4, Android checks for installed packages, a timed remote file
 * download, and the unlock rules. AnalizarConfigurador writes key-value lines of text into
 * PlayerPrefs. ComprobarBloqueoOpciones then reads those file_ keys together with LEVEL and the
 * coin counters to grant coins for installed apps and set the opcionDesbloqueada_ flags that
 * controlCandado reads to pick lock icons.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.IO;

public class CGUtilidadesGeneral
{
	
	/// <summary>
	/// Every analytics helper reassigns this from a fresh scene lookup, so after each call it
	/// refers to the current scene's GAv4 object; a scene without that object makes the helpers
	/// throw.
	/// </summary>
	public static GoogleAnalyticsV4 varGoogleAnalytics;

	private static bool hayConexion = false;

	/// <summary>
	/// Receives the result of DescargarFichero. Status 0 comes with the file text, and status 1
	/// comes with "Timeout" or the request error. The index passed in lets one listener tell
	/// several downloads apart.
	/// </summary>
	public interface ILeeFicheroRemoto
	{
		void lecturaTerminada(int estado, string texto, int indiceFichero);
	}

	public static void GAEvento(string categoria, string accion, string etiqueta, int valor)
	{
		varGoogleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4>();	
		varGoogleAnalytics.LogEvent (categoria, accion, etiqueta, valor);
	}
	//Metodo que manda al analitics la pagina en la cual estamos .-
	public static void GAPantalla(string pantalla ){ 
		varGoogleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4>();	
		varGoogleAnalytics.LogScreen (pantalla);
	}
	//Metodo que inicia sesion de envio de eventos a Google.-
	public static void GAEmpezarSesion(){
		varGoogleAnalytics = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4>();	
		varGoogleAnalytics.StartSession ();	
	}
	
	public static bool pruebaprueba(){
		return true;
	}

	//Metodo que recibe un paquete y comprueba si esta instalado en le dispositivo
	public static bool DetectarAppInstalada(string NombrePaquete )
	{
		// Asks the current activity's package manager for a launch intent. A null intent, or any
		// exception from the call, counts as not installed, so packages with no launcher entry
		// also return false. Works only in an Android player.
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");		
		
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject packageManager  = currentActivity.Call<AndroidJavaObject>("getPackageManager");
		Debug.Log(" ********LaunchOtherApp ");
		AndroidJavaObject launchIntent = null;
		try
						{
			launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage",NombrePaquete);
		}
		catch ( Exception e)
						{
				
			Debug.Log("exception" + e.Message);
		}
		unityPlayer.Dispose();
		currentActivity.Dispose();
		packageManager.Dispose();
		if(launchIntent != null)
			launchIntent.Dispose();
		if(launchIntent == null) 
						return false;
		return true;
	}
				
	
	/// <summary>
	/// Returns true only if a stream to a fixed external web address opens; any exception gives
	/// false. The call blocks the calling thread until the request finishes.
	/// </summary>
	public static bool ComprobarConexionInternet()
	{
		try
		{
			WebClient client = new WebClient(); 
			Stream stream = client.OpenRead("http://www.google.com");
			stream.Close();
			return true;
		}
		catch
		{
			return false;
		}
	}

		//Metodo que recupera la informacion del fichero txt .-
	public static IEnumerator DescargarFichero(string url, int timeoutMilisecs, List<ILeeFicheroRemoto> escuchadores, int indiceFichero)
	{
		
		//*** contar milisecs ***
		int antesTime = Environment.TickCount;
		int contTime = 0;
		bool huboTimeout = false;
		Debug.Log ("encima wwww");
		WWW www = new WWW (url);
		Debug.Log ("debajo wwww ");
		while (!www.isDone)
		{
			int ahoraTime = Environment.TickCount;
			// Elapsed time adds the milliseconds between frames.
			contTime += ahoraTime - antesTime;
			antesTime = ahoraTime;
			
			Debug.Log("Tiempo transcurrido: "+contTime);
			
			// Once the sum passes timeoutMilisecs, the wait ends as a timeout; otherwise the
			// coroutine yields one frame and checks again.
			if (contTime > timeoutMilisecs)
			{
				huboTimeout = true;
				break;	//*** sale del while ***	
			}
			yield return null;
		}	
		Debug.Log("isDone: "+www.isDone+", error: "+www.error);
		
		// Every listener gets the same outcome, in list order; success needs no timeout, a
		// finished request and a null error.
		foreach (ILeeFicheroRemoto escuchador in escuchadores)
		{
			if (!huboTimeout && www.isDone && www.error == null)
			{
				escuchador.lecturaTerminada(0, www.text, indiceFichero);
			}
			else
			{
				escuchador.lecturaTerminada(1, huboTimeout ? "Timeout" : www.error, indiceFichero);
			}
		}
		www.Dispose();
	}
	
	/// <summary>
	/// Each non-blank line is split on '$'. The trimmed first part becomes a PlayerPrefs key and
	/// the second part its string value, so "file_TipoRequerimientoOpcion_3$2" stores "2". Parts
	/// after the second are ignored, a later line with the same key overwrites an earlier one, and
	/// Trim also drops a trailing carriage return.
	/// </summary>
	public static void AnalizarConfigurador(string varTexto)
	{
				//se separa por lineas
		string[] lineas = varTexto.Split('\n');
				//se recorre cada linea
		foreach(string linea in lineas)
						{
			if(linea.Trim().Length == 0)
				continue;
			//cada linea se separa por partes
			string[] partes = linea.Split('$');
			if(partes.Length < 2)
				continue;
			//cada parte (salvo la primera) se mete en un plahin map con su clave y su valor
			PlayerPrefs.SetString(partes[0].Trim(), partes[1].Trim());
						}
	}
	
	/// <summary>
	/// Works in two passes over numbers 1 to 9. The first pass rewards coins once per installed
	/// partner app and records the rewarded package in PNMiniIconoMonedas_i, so it is not paid
	/// again unless the configured package changes. The second pass recomputes the coin total and
	/// sets opcionDesbloqueada_i to "1" for each locked option whose requirement is met; nothing
	/// here locks an option again.
	/// </summary>
	public static void ComprobarBloqueoOpciones()
	{		
		//es para comprobar si han descargado algun aplicacion y por ende desbloqueado la opcion
		for(int i = 1; i<10; i++)
		{
			if(DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_"+i.ToString())) && (PlayerPrefs.GetString("file_PNMiniIconoApp_"+i.ToString())!=PlayerPrefs.GetString("PNMiniIconoMonedas_"+i.ToString())))
			{	
				PlayerPrefs.SetString("PNMiniIconoMonedas_"+i.ToString(),PlayerPrefs.GetString("file_PNMiniIconoApp_"+i.ToString()));
				// Adds monedasPorDescarga to the coins earned so far; the analytics event uses the
				// package name as its label.
				PlayerPrefs.SetInt("monedasConseguidas", PlayerPrefs.GetInt("monedasConseguidas")+PlayerPrefs.GetInt("monedasPorDescarga"));
				CGUtilidadesGeneral.GAEvento("MiniIconosDescargados", "RecompensaMonedas", PlayerPrefs.GetString("file_PNMiniIconoApp_"+i.ToString()), 1);
			}
		}
		//calculo de las monedas
		PlayerPrefs.SetInt("monedasTotales", PlayerPrefs.GetInt("LEVEL")*PlayerPrefs.GetInt("monedasFactor") + PlayerPrefs.GetInt("monedasConseguidas"));
		
		// Total coins are LEVEL times monedasFactor plus the coins earned from downloads: level 3,
		// factor 10 and 20 earned give 50.
		int monedasTotales = PlayerPrefs.GetInt ("monedasTotales");
		
		for(int i=1;i<10;i++)
		{
			// Only options stored with flag "0" are checked. An option with no stored flag reads
			// as an empty string and is skipped. The requirement numbers go through int.Parse, so
			// they must be stored as plain integers for these checks to complete.
			if(PlayerPrefs.GetString("opcionDesbloqueada_"+i.ToString())=="0")
			{
				// Type 1 needs only enough total coins.
				if(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+i.ToString())=="1" && monedasTotales >= int.Parse(PlayerPrefs.GetString("file_MonedasRequeridasOpcion_"+i.ToString())))
				{
					PlayerPrefs.SetString("opcionDesbloqueada_"+i.ToString() , "1");
				}
	#region reglas
				
				//tipo de requerimiento 2, desbloquear segun app
				if(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+i.ToString())=="2")
				{
					// Types 2 and 3 read an app number from file_AppRequeridaOpcion_i and use it
					// as the suffix of the file_PNMiniIconoApp_ key that holds the package name to
					// detect.
					string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_"+ i.ToString());
				
					if(DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_"+numeroApp)))
						{
						{
						PlayerPrefs.SetString("opcionDesbloqueada_"+i.ToString() , "1");
						}
					}							
				}
				//tipo de requerimiento 3, desbloquear segun app y level
				if(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+i.ToString())=="3")
				{
					string numeroApp = PlayerPrefs.GetString("file_AppRequeridaOpcion_"+ i.ToString());
			
					// Type 3 needs both the level and the installed app. The level is checked
					// first, so the package query is skipped when the level is too low.
					if(PlayerPrefs.GetInt("LEVEL")>=int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_"+ i.ToString())) && 
					CGUtilidadesGeneral.DetectarAppInstalada(PlayerPrefs.GetString("file_PNMiniIconoApp_"+numeroApp)))
					{
						PlayerPrefs.SetString("opcionDesbloqueada_"+i.ToString() , "1");
					}							
				}
				//tipo de requerimiento 4, desbloquear segun level
						if(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+i.ToString())=="4" && 
				   			PlayerPrefs.GetInt("LEVEL")>=int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_"+ i.ToString())) )
						{
							{
								// Type 4 needs only the required level; type 5, checked next,
								// needs the level and the coin total together.
								PlayerPrefs.SetString("opcionDesbloqueada_"+i.ToString() , "1");
							}
						}		
				//tipo de requerimiento 5, desbloquear segun level,monedas			
						if(PlayerPrefs.GetString("file_TipoRequerimientoOpcion_"+i.ToString())=="5" && 
				   			PlayerPrefs.GetInt("LEVEL")>=int.Parse(PlayerPrefs.GetString("file_NivelRequeridoOpcion_"+ i.ToString()))
							&& monedasTotales >= int.Parse(PlayerPrefs.GetString("file_MonedasRequeridasOpcion_"+i.ToString())))
						{
							{
								PlayerPrefs.SetString("opcionDesbloqueada_"+i.ToString() , "1");
							}
						}	
	#endregion	
			}
		
		}
	}
}
