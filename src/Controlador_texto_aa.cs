/*
 * Works like the TextMesh version but writes to a UI Text component. The saved language number, 1
 * to 6, picks one of six inspector strings once, at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controlador_texto_aa : MonoBehaviour {

	Text VarTexto;
    public string TextIngles;
    public string TextSpain;
    public string TextPortugues;
    public string TextFrances;
    public string TextRuso;
    public string TextAleman;
    int VarIdioma;
    string VarTextoElegido;

	// Use this for initialization
  void Start () {
    VarIdioma = PlayerPrefs.GetInt("IDIOMA");
    VarTexto = GetComponent<Text>();
    if (VarIdioma == 1){
     VarTextoElegido = TextIngles;
    }
    if (VarIdioma == 2){
     VarTextoElegido = TextSpain;
    }
    if (VarIdioma == 3){
     VarTextoElegido = TextPortugues;
    }
    if (VarIdioma == 4){
     VarTextoElegido = TextFrances;
    }
    if (VarIdioma == 5){
     VarTextoElegido = TextRuso;
    }
    if (VarIdioma == 6){
     VarTextoElegido = TextAleman;
    }
    // Any value outside 1 to 6, including the 0 returned when no language is saved, leaves the
    // chosen string null.
    VarTexto.text = VarTextoElegido;
  }
	
	// Update is called once per frame
	void Update () {
	
	}
}
