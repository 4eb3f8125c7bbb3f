using UnityEngine;
using UnityEngine.UI;

public class CopitoMotorMultilenguajeText : MonoBehaviour {

	public int lineaDeTextoNumero;
	Text Texto;

	void Start () {

		// DECIR QUE TEXTO DEL MOTOR MULTIIDIOMA ES SEGUN LA LINEA QUE SE LE DE
		Texto = this.gameObject.GetComponent<Text> ();
		Texto.text = CopitoMotorMultilenguaje.lineasTextoMotorMultilenguaje[lineaDeTextoNumero-1];

	}
	

	void Update () {
	
	}
}
