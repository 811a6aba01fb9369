/*
 * Shows an end menu once contadorAparecer passes aparecerEnSegundos. The menu has an optional
 * logo, a Back button that loads the scene named conReturnIrA, and a Quit button, all in the
 * scaled 800x480 layout. Escape quits at any time.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class Gui : MonoBehaviour
{
  public GUISkin menuSkin;
  public float areaWidth;
  public float areaHeight;
  public string conReturnIrA;
  public Texture tanksTexture;
  public Texture logoEmpresa;
  public bool habilitoLogo;
  public float contadorAparecer;
  public float aparecerEnSegundos;
  public void Start()
  {
  }
  public void Update()
  {
      // The counter starts from its inspector value and grows every frame, so the buttons appear
      // after aparecerEnSegundos minus that starting value.
      contadorAparecer += Time.deltaTime;
      if (Input.GetKeyDown(KeyCode.Escape))
      {
          Application.Quit();
      }
  }
  public void OnGUI()
  {
    float _sx = Screen.width / 800f;
    float _sy = Screen.height / 480f;
    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(_sx, _sy, 1f));
    GUI.skin = this.menuSkin;
    float areaX = ((Screen.width * 0) - _sx * 0.5f);
    float areaY = ((Screen.height * 0) - _sy * 0.05f);
    GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));
    // Before the delay has passed, only an empty area is drawn, so no button can be pressed.
    if (contadorAparecer > aparecerEnSegundos)
    {
      if(habilitoLogo)
      GUI.DrawTexture(new Rect(250, 100, logoEmpresa.width, logoEmpresa.height), logoEmpresa, ScaleMode.ScaleToFit);
      if (GUI.Button(new Rect(200, 200, 200, 80), "Back")) {
      Application.LoadLevel(conReturnIrA);
      }
      if (GUI.Button(new Rect(200, 300, 200, 80), "Quit")) {
      Application.Quit();
      }
    }
    GUILayout.EndArea();
  }
  public Gui()
  {
  }
}
