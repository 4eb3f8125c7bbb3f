/*
 * Drives the laser pointer, which while held shows the ray, plays the animators and sound, and
 * hides the button icons. With opcionConFlash, it controls the Android camera torch through the
 * legacy android.hardware.Camera API over JNI. The camera opens in OnEnable, is released on pause,
 * disable and quit, and reopens in Update after a pause. While the pointer is held and "luzLaser"
 * is 1, the torch toggles every second frame, and release turns it off.
 */
using UnityEngine;

public class Control_puntero_laser : MonoBehaviour {

    AndroidJavaObject xcamera;
    AndroidJavaObject cameraParameters;
    AndroidJavaClass cameraClass;

	public bool opcionConFlash;
	public GameObject RayoLaser;
	bool led;
	int contador;
	string flashMode;
	private bool aplicacionPausada;
  AudioSource sonido;
  public GameObject animacionlaser;
  public GameObject animacionFondo;
  public GameObject iconoBotones;

  // Use this for initialization
  void Start () {
    // ControPantallaRotaLaser sets this key to 1, and while it is 1 the release handler leaves
    // animacionlaser visible.
    PlayerPrefs.SetInt("controlPantallaLaser", 0);

    sonido = GetComponent<AudioSource>();
  
  }
  /// <summary>
  /// Releasing the camera on pause lets Update reopen it through the flag on the first frame after
  /// resuming.
  /// </summary>
  void OnApplicationPause(bool pausa){
    if (opcionConFlash && pausa)
    {
      xcamera.Call("release");
	xcamera = null;
	aplicacionPausada = true;
    }
    
  }

  void OnDisable(){

    if (opcionConFlash && xcamera != null)
    {
      xcamera.Call("release");
      xcamera = null;
     
    }
   

  }
  void OnEnable()
  {
    if (opcionConFlash)
    {
      EncenderCamara();

    }

  }

  /// <summary>
  /// Opens camera 0, briefly sets torch mode, starts the preview and then sets the flash off. This
  /// leaves the camera open, previewing and dark, with xcamera and cameraParameters ready for
  /// EncenderLed.
  /// </summary>
  void EncenderCamara() {
    cameraClass = new AndroidJavaClass("android.hardware.Camera");
    xcamera = cameraClass.CallStatic<AndroidJavaObject>("open", 0);
    cameraParameters = xcamera.Call<AndroidJavaObject>("getParameters");
    cameraParameters.Call("setFlashMode", "torch");
    xcamera.Call("setParameters", cameraParameters);
    xcamera.Call("startPreview");
    cameraParameters.Call("setFlashMode", "off");
    xcamera.Call("setParameters", cameraParameters);
  }
  // Update is called once per frame
  void Update () {
    if (opcionConFlash)
    {
      if (aplicacionPausada == true)
      {
        aplicacionPausada = false;

        EncenderCamara();

      }
      // contador counts frames and resets at 2, so the torch check runs every second frame.
      contador++;



      if (contador == 2) {
        contador = 0;

        if (led == true)
        {
          if (PlayerPrefs.GetInt("luzLaser") == 1)
          {
            EncenderLed();

          }

        }


      }
    }

  }

  void OnMouseUp(){
    iconoBotones.SetActive(true);

    // Disabling the Animators stops the animations until the next press re-enables and replays
    // them.
    animacionFondo.GetComponent<Animator>().Play(0);
    animacionFondo.GetComponent<Animator>().enabled = false;

    GetComponent<Animator>().Play(0);
    GetComponent<Animator>().enabled = false;
    if (PlayerPrefs.GetInt("controlPantallaLaser") == 0)
    {
    animacionlaser.SetActive(false);

    }

    RayoLaser.SetActive(false);
    if (opcionConFlash)
    {
	    led = false;
	    // Turns the torch off on release, whatever state the blinking left it in.
	    cameraParameters.Call("setFlashMode", "off");
	    xcamera.Call("setParameters", cameraParameters);
    
    }
		
  }


  void OnApplicationQuit(){
    if (opcionConFlash)
    {
      xcamera.Call("release");
      xcamera = null;
    }
  }

  void OnMouseDown(){
    iconoBotones.SetActive(false);


    animacionFondo.GetComponent<Animator>().enabled = true;
    animacionFondo.GetComponent<Animator>().Play(0);


    GetComponent<Animator>().enabled = true;
    GetComponent<Animator>().Play(0);
    animacionlaser.SetActive(true);
    sonido.Play();
    RayoLaser.SetActive(true);
	led = true;
    

	}

	
	
	/// <summary>
	/// Reads the current flash mode and flips it, so on successive calls at frames 2, 4 and 6 the
	/// torch goes on, off and on, which makes it blink.
	/// </summary>
	void EncenderLed(){

    cameraParameters = xcamera.Call<AndroidJavaObject>("getParameters");
	
    	flashMode = cameraParameters.Call<string>("getFlashMode");
    	if (flashMode != "torch"){
      		cameraParameters.Call("setFlashMode", "torch");

      		xcamera.Call("setParameters", cameraParameters);
      		xcamera.Call("startPreview");
    	}else{
      		cameraParameters.Call("setFlashMode", "off");

      		xcamera.Call("setParameters", cameraParameters);


 		}
	}
	/// <summary>
	/// Releases the camera only if one is open and clears the reference.
	/// </summary>
	void ApagarLed(){
    if(xcamera != null){
      xcamera.Call("release");
      xcamera = null;

    }
	}
}
