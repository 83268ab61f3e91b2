/*
 * Spins its object each frame at x, y and z degrees per second.
 */
using UnityEngine;
public class QuayVatPham : MonoBehaviour
{
  public int x;
  public int y;
  public int z;

  void Start()
  {
  }
  void Update()
  {
    this.gameObject.transform.Rotate(x*Time.deltaTime,y*Time.deltaTime,z*Time.deltaTime);
  }

}
