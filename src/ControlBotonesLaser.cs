/*
 * One script serves several laser-screen buttons, and the bool flags choose the role. Info buttons
 * open a popup, while the vibrate and light buttons toggle "vibrarLaser" or "luzLaser" between 0
 * and 1 and swap the active and inactive images. Start syncs the images with the stored value, and
 * a press shrinks the button by 1.2 on x and y until release restores it.
 */
using UnityEngine;

public class ControlBotonesLaser : PG_Clase_Comunicadora {
	public GameObject MensajeEmergente;
  public GameObject imagenActivo;
  public GameObject imagenDesactivo;
  public bool botonInfo;
  public bool botonVibrar;
  public bool botonLuz;
  public bool botonLuzInfo;

	// Use this for initialization
	void Start () {
    // 0 or an unset key shows the inactive image, and any other value shows the active one.
    if (botonVibrar)
    {
      if (PlayerPrefs.GetInt("vibrarLaser") == 0)
      {
        imagenActivo.SetActive(false);
        imagenDesactivo.SetActive(true);
      }
      else
      {
        imagenActivo.SetActive(true);
        imagenDesactivo.SetActive(false);
      }
    }
    if (botonLuz)
    {
      if (PlayerPrefs.GetInt("luzLaser") == 0)
      {
        imagenActivo.SetActive(false);
        imagenDesactivo.SetActive(true);
      }
      else
      {
        imagenActivo.SetActive(true);
        imagenDesactivo.SetActive(false);
      }
    }
  }
	
  void OnMouseDown(){
    
        pg_Control_Audio_Efectos.PlaySonidoBoton();
    // Dividing here and multiplying on release keeps the scale stable only if every down is
    // followed by an up on this button.
    gameObject.transform.localScale = new Vector3(transform.localScale.x / 1.2f, transform.localScale.y / 1.2f, transform.localScale.z);
    
  }
  
  void OnMouseUp() {
    gameObject.transform.localScale = new Vector3(transform.localScale.x * 1.2f, transform.localScale.y * 1.2f, transform.localScale.z);
    if (botonInfo)
    {
      // "control_mensajes_general" is set to 1 before the popup is created.
      PlayerPrefs.SetInt("control_mensajes_general", 1);
      Instantiate(MensajeEmergente);

    }
    if (botonVibrar)
    {
      // Any value other than 1, including an unset key, turns the setting on.
      if (PlayerPrefs.GetInt("vibrarLaser") == 1)
      {
        PlayerPrefs.SetInt("vibrarLaser", 0);
        imagenActivo.SetActive(false);
        imagenDesactivo.SetActive(true);

      }
      else
      {
        PlayerPrefs.SetInt("vibrarLaser", 1);
        imagenActivo.SetActive(true);
        imagenDesactivo.SetActive(false);
      }


    }
    if (botonLuz)
    {
      if (PlayerPrefs.GetInt("luzLaser") == 1)
      {
        PlayerPrefs.SetInt("luzLaser", 0);
        imagenActivo.SetActive(false);
        imagenDesactivo.SetActive(true);

      }
      else
      {
        PlayerPrefs.SetInt("luzLaser", 1);
        imagenActivo.SetActive(true);
        imagenDesactivo.SetActive(false);
      }


    }
    if (botonLuzInfo)
    {
      PlayerPrefs.SetInt("control_mensajes_general", 1);
      Instantiate(MensajeEmergente);

    }
  }

}
