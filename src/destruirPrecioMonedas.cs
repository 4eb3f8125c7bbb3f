/*
 * Holds only empty Unity callbacks, so attaching it changes no behaviour.
 */
using UnityEngine;

public class destruirPrecioMonedas : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	void ComprobarOpcionDesbloqueo ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
