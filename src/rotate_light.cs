/*
 * Spins the object about its y axis at speed degrees per second, 2 by default.
 */
using UnityEngine;

public class rotate_light : MonoBehaviour {

public int speed;

public rotate_light () {
speed = 2;
}

public void Update()
{
   transform.Rotate(0, Time.deltaTime * speed,0);
}

}
