/*
 * Puts this text mesh on the sorting order given in ordenEnCapa so it draws in front of sprites,
 * and shows the coin price stored for option opcionElegida.
 */
using UnityEngine;

public class ordenEnCapaTextMesh : MonoBehaviour
{
	public int ordenEnCapa;
	public int opcionElegida;
	private TextMesh textoPrecio;
	
	// Use this for initialization
	void Start ()
	{
		GetComponent<MeshRenderer> ().sortingOrder = ordenEnCapa;
		textoPrecio = GetComponent<TextMesh> ();
		textoPrecio.text = PlayerPrefs.GetString ("file_MonedasRequeridasOpcion_" + opcionElegida.ToString());
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
