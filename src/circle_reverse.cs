using UnityEngine;

[System.Serializable]
public class circle_reverse : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.localScale -= new Vector3(3 * Time.deltaTime,  3 * Time.deltaTime,  3 * Time.deltaTime);
		float a = renderer.material.color.a - 0.5f * Time.deltaTime;
		Color c = renderer.material.color;
		c.a = a;
		renderer.material.color = c;			
		// Repeated each frame; the object is removed about 5 s on.
		Destroy (gameObject, 5);
		
	}
}
