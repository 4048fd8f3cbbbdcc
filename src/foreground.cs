/*
 * Each frame, this object's x follows the main camera's x scaled by speedX, while y and z stay
 * unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class foreground : MonoBehaviour
{
    public Camera mainCamera;
    public float speedX = 2f;
	public Transform start_location;

	public virtual void Start ()
	{
    }

	public virtual void Update ()
	{
	// The added and subtracted transform.position.x cancel, so newx is just camera x times speedX;
	// for example, a camera at x 5 with speedX 2 gives 10.
	float newx = transform.position.x + (mainCamera.transform.position.x * speedX - transform.position.x);
	Vector3 newPosition = transform.position;
	newPosition.x = newx;
	transform.position = newPosition;
      }
}
