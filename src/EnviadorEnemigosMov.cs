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
    // Moves along local x at one unit per second, independent of frame rate.
    transform.Translate(1 * Time.deltaTime, 0, 0);
  }
  public void OnTriggerEnter(Collider collisionInfo)
  {
    // Touching a "FinEscenario" trigger puts the object back at x = 194.3715, keeping y and z, so
    // enemies loop across the scene.
    if (collisionInfo.gameObject.tag == "FinEscenario")
    {
      float hasta194 = 194.3715f;
      Vector3 _v = this.transform.position;
      var _hasta = _v.x = hasta194;
      var _transform = transform.position = _v;
    }
  }
}
