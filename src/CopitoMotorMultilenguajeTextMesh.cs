using UnityEngine;
using UnityEngine.UI;

public class CopitoMotorMultilenguajeTextMesh : MonoBehaviour {

	public int lineaDeTextoNumero;
	TextMesh Texto;

	void Start () {

		// DECIR QUE TEXTO DEL MOTOR MULTIIDIOMA ES SEGUN LA LINEA QUE SE LE DE
		Texto = this.gameObject.GetComponent<TextMesh> ();
		Texto.text = CopitoMotorMultilenguaje.lineasTextoMotorMultilenguaje[lineaDeTextoNumero-1];

	}

	void Update () {

	}
}
