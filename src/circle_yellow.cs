using UnityEngine;

[System.Serializable]
public class circle_yellow : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		transform.localScale += new Vector3(1 * Time.deltaTime,  1 * Time.deltaTime,  1 * Time.deltaTime);
		float a = renderer.material.color.a - 0.5f * Time.deltaTime;
		Color c = renderer.material.color;
		c.a = a;
		renderer.material.color = c;			
		// Repeated each frame; removal about 8 s on, after alpha is already zero at 2 s.
		Destroy (gameObject, 8);
	}
}
