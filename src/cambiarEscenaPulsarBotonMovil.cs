/*
 * Loads the scene at build index escenaACambiar when Escape, which Android reports for the back
 * button, is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class cambiarEscenaPulsarBotonMovil : MonoBehaviour
{
	public int escenaACambiar;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape)){
			SceneManager.LoadScene(escenaACambiar);
			}
	}
}
