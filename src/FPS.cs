/*
 * Draws a smoothed frame time and frame rate in the top-left corner with IMGUI, sized relative to
 * the screen height.
 */
using UnityEngine;

public class FPS : MonoBehaviour	// Derived from MonoBehaviour
{

float deltaTime = 0.0f;
public int Fontsize = 2 ;
public Color TextColor  = Color.white;

 void Update()
 {
     // Exponential moving average with weight 0.1, so an average of 0.016 s and a 0.026 s frame
     // give 0.017 s.
     deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
 }

 void OnGUI()
 {
     int w = Screen.width, h = Screen.height;

     GUIStyle style = new GUIStyle();

     Rect rect = new Rect(0, 0, w, h * 2 / 30);
     style.alignment = TextAnchor.UpperLeft;
     // Integer arithmetic, so with Fontsize 2 and a height of 1080 the size is 1080*2/30 = 72.
     style.fontSize = h * Fontsize / 30;
     style.normal.textColor = TextColor;
     float msec = deltaTime * 1000.0f;
     float fps = 1.0f / deltaTime;
     string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
     GUI.Label(rect, text, style);
 }
}
