/*
 * Moves this object along its local x axis at one unit per second. When it enters a trigger tagged
 * "FinEscenario", it jumps back to world x 194.3715, keeping its y and z.
 */
using Boo.Lang;
using System;
using UnityEngine;

[System.Serializable]
public class EnviadorEnemigosMov : MonoBehaviour
{
  public void Start()
  {
  }
  public void Update()
  {
    transform.Translate(1 * Time.deltaTime, 0, 0);
  }
  public void OnTriggerEnter(Collider collisionInfo)
  {
    if (collisionInfo.gameObject.tag == "FinEscenario")
    {
      Vector3 posicion = this.transform.position;
      posicion.x = 194.3715f;
      transform.position = posicion;
    }
  }
}
