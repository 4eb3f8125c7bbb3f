/*
 * Starts an analytics session once, when the object starts.
 */
using UnityEngine;

public class AnaliticIdiomas : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		CGUtilidadesGeneral.GAEmpezarSesion ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
