/*
 * On start, reads the saved language number and shows the matching one of six inspector strings in
 * this object's TextMesh. Values 1 to 6 follow field order, English first and German last.
 */
using UnityEngine;

public class Controlador_Texto : MonoBehaviour {

	TextMesh VarTextoMesh;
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
	  VarTextoMesh = GetComponent<TextMesh>();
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
      // With no saved language, GetInt yields 0, no branch matches, and the chosen string is still
      // null when it is assigned.
      VarTextoMesh.text = VarTextoElegido;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
