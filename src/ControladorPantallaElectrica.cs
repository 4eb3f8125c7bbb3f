/*
 * Awake resets the shared "contadorPantallaElectrica" counter, and each frame Update shows
 * fondoPantallaRota when the counter equals numObjetosDestruir.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorPantallaElectrica : MonoBehaviour
{
    public GameObject fondoPantallaRota;
    int contadorVibrador;
    public int numObjetosDestruir;


    // Use this for initialization
    void Start()
    {

    }
    void Awake()
    {
        PlayerPrefs.SetInt("contadorPantallaElectrica", 0);

    }
    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("contadorPantallaElectrica") == numObjetosDestruir)
        {
            fondoPantallaRota.SetActive(true);
        }

    }
}
