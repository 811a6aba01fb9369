/*
 * Every frame, reads the "SonidoGeneral" preference and mutes the attached AudioSource at 20 or
 * sets it to full volume at 10. Any other value, including a missing key, leaves the volume
 * unchanged.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class HabilitadorSonidoMenus : MonoBehaviour
{
  public int HabilitacionDeSonido;
  public void Start()
  {
  }
  public void Update()
  {
    HabilitacionDeSonido = PlayerPrefs.GetInt("SonidoGeneral");
    if (HabilitacionDeSonido == 10)
    {
      audio.volume = 1;
    }
    if (HabilitacionDeSonido == 20)
    {
      audio.volume = 0;

    }
  }
}
