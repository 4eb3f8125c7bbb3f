using UnityEngine;

public class Boton_Si_Mounstruo_2 : MonoBehaviour {

int VarNivelSuperadoAA;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp () {
       VarNivelSuperadoAA = PlayerPrefs.GetInt("LEVEL");
       Debug.Log(VarNivelSuperadoAA);
       
     }

}
