using UnityEngine;
using UnityEngine.UI;

public class ControPantallaRotaLaser : MonoBehaviour {

	// Use this for initialization
	void Start () {
    PlayerPrefs.SetInt("controlPantallaLaser", 1);

  }
	
	// Update is called once per frame
	void Update () {
		
	}
}
