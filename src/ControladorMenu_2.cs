using UnityEngine;
using UnityEngine.UI;

public class ControladorMenu_2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
    
    PlayerPrefs.SetInt("monedasTotales", PlayerPrefs.GetInt("LEVEL") * PlayerPrefs.GetInt("monedasFactor") + PlayerPrefs.GetInt("monedasConseguidas"));

  }
	
	// Update is called once per frame
	void Update () {
		
	}
}
