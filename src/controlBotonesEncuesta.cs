/*
 * One script drives every button of a multi-step survey, and inspector flags choose what each
 * button does. On release each flag is checked on its own, so every flag set on a button runs.
 * Most steps store an answer in a preference and swap mensajeActual for mensajeSiguiente. The
 * avatar step sends the stored answers to analytics and grants coins, and the closing steps mark
 * the survey done and destroy the current message.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlBotonesEncuesta : PG_Clase_Comunicadora {

    public InputField entradaTexto;
    public GameObject advertenciaEscribeAqui;
    public GameObject mensajeActual;
    public GameObject mensajeSiguiente;
    /// <summary>
    /// Each flag enables one branch of OnMouseUp. The flags are not exclusive of each other.
    /// </summary>
    public bool EncuestaSi;
    public bool EncuestaNo;
    public bool EncuestaNo_Si;
    public bool EncuestaNo_No;
    public bool EncuestaOpcion_1;
    public bool EncuestaOpcion_2;
    public bool EncuestaOpcion_3;
    public bool EncuestaOpcion_4;
    public bool EncuestaOpcion_5;
    public bool EncuestaTextoLibre;
    public bool EncuestaEdad_1;
    public bool EncuestaEdad_2;
    public bool EncuestaEdad_3;
    public bool EncuestaEdad_4;
    public bool EncuestaEdad_5;
    public bool EncuestaEdad_6;
    public bool EncuestaAvatar_1;
    public bool EncuestaAvatar_2;
    public bool EncuestaOpcion_Fin;

	void Start () {
	
	}

    /// <summary>
    /// Blank input shows the warning and keeps the current step. Any other text, even only spaces,
    /// is saved and the survey advances.
    /// </summary>
    void AlmacenarTextoLibre() {
        if (entradaTexto.text == string.Empty) {
           advertenciaEscribeAqui.SetActive(true);
        }
        else {
           PlayerPrefs.SetString("encuestaTextoLibre", entradaTexto.text);
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
        }
    }

    void EnviarEncuesta() {
        // Fields are joined as option;gender;age;text. A step never answered gives an empty field,
        // and the device language name is put in front, e.g. "Spanish;3;1;2;hola".
        string encuestaMasivaStr = PlayerPrefs.GetString("encuestaOpcion") + ";" +
                                   PlayerPrefs.GetString("encuestaGenero") + ";" +
                                   PlayerPrefs.GetString("encuestaEdad")   + ";" +
                                   PlayerPrefs.GetString("encuestaTextoLibre");  
        string idioma = Application.systemLanguage.ToString(); 
        CGUtilidadesGeneral.GAEvento("Encuesta", "DatosEncuesta", idioma + ";" + encuestaMasivaStr, 1);
        // Grants 100 coins, then sets the total to LEVEL × monedasFactor + coins earned. Missing
        // keys count as 0, and LEVEL 5 with factor 20 and 100 earned gives 200.
        PlayerPrefs.SetInt("monedasConseguidas", PlayerPrefs.GetInt("monedasConseguidas") + 100);
        PlayerPrefs.SetInt("monedasTotales", PlayerPrefs.GetInt("LEVEL") * PlayerPrefs.GetInt("monedasFactor") + PlayerPrefs.GetInt("monedasConseguidas"));
        CGUtilidadesGeneral.ComprobarBloqueoOpciones();
        mensajeSiguiente.SetActive(true);
        mensajeActual.SetActive(false);
    }   

    /// <summary>
    /// Shrinks by 1.2 on press; the release divides this back out.
    /// </summary>
    void OnMouseDown() {     
           pg_Control_Audio_Efectos.PlaySonidoBoton();
           gameObject.transform.localScale = new Vector3(transform.localScale.x / 1.2f,
                                                   transform.localScale.y / 1.2f,
                                                   transform.localScale.z); 
     }

     void OnMouseUp() {
           gameObject.transform.localScale = new Vector3(transform.localScale.x * 1.2f,
                                                   transform.localScale.y * 1.2f,
                                                   transform.localScale.z);
         // Yes, No and No-then-Yes only log their choice and advance. No-then-No ends the survey
         // the same way as the final step.
         if (EncuestaSi) {
            CGUtilidadesGeneral.GAEvento("Encuesta", "aaEncuesta_SI", string.Empty, 1);
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }
         if (EncuestaNo) {
            CGUtilidadesGeneral.GAEvento("Encuesta", "aaEncuesta_NO", string.Empty, 1);
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }
         if (EncuestaNo_Si) {
           CGUtilidadesGeneral.GAEvento("Encuesta", "aaEncuesta_NO_SI", string.Empty, 1);
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
         if (EncuestaNo_No) {
            CGUtilidadesGeneral.GAEvento("Encuesta", "aaEncuesta_NO_NO", string.Empty, 1);
            // Marks the survey as done. Resetting control_mensajes_general to 0 lets the back-key
            // handler and other messages act again.
            PlayerPrefs.SetInt("encuestaRealizada", 1);
            PlayerPrefs.SetInt("control_mensajes_general", 0);
            // Destroyed rather than hidden, and no next step is shown.
            Destroy(mensajeActual);
         }
         // Options 1 to 5 store the text "1" to "5" in encuestaOpcion.
         if (EncuestaOpcion_1) {
            PlayerPrefs.SetString("encuestaOpcion", "1");
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }
         if (EncuestaOpcion_2) {
            PlayerPrefs.SetString("encuestaOpcion", "2");
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }               
         if (EncuestaOpcion_3) {
            PlayerPrefs.SetString("encuestaOpcion", "3");
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }
         if (EncuestaOpcion_4) {
            PlayerPrefs.SetString("encuestaOpcion", "4");
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }
         if (EncuestaOpcion_5) {
            PlayerPrefs.SetString("encuestaOpcion", "5");
            mensajeSiguiente.SetActive(true);
            mensajeActual.SetActive(false);
         }     
         if (EncuestaTextoLibre) {
           // Advances only when the input is not empty.
           AlmacenarTextoLibre();
         }     
         // Age buttons are numbered from 1 but store "0" to "5".
         if (EncuestaEdad_1) {
           PlayerPrefs.SetString("encuestaEdad", "0");
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
         if (EncuestaEdad_2) {
           PlayerPrefs.SetString("encuestaEdad", "1");
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
         if (EncuestaEdad_3) {
           PlayerPrefs.SetString("encuestaEdad", "2");
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
         if (EncuestaEdad_4) {
           PlayerPrefs.SetString("encuestaEdad", "3");
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
         if (EncuestaEdad_5) {
           PlayerPrefs.SetString("encuestaEdad", "4");
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
          if (EncuestaEdad_6) {
           PlayerPrefs.SetString("encuestaEdad", "5");
           mensajeSiguiente.SetActive(true);
           mensajeActual.SetActive(false);
         }
         // Choosing an avatar stores gender "1" or "2" and is the only step that sends the survey.
         if (EncuestaAvatar_1) {
           PlayerPrefs.SetString("encuestaGenero", "1");
           EnviarEncuesta();
         }
        if (EncuestaAvatar_2) {
           PlayerPrefs.SetString("encuestaGenero", "2");
           EnviarEncuesta();
         }   
          if (EncuestaOpcion_Fin) {
            PlayerPrefs.SetInt("encuestaRealizada", 1);
            PlayerPrefs.SetInt("control_mensajes_general", 0);
            Destroy(mensajeActual);
         }
     }

}
