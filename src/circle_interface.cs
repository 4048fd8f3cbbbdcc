using UnityEngine;

[System.Serializable]
public class circle_interface : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.localScale += new Vector3(0.1f * Time.deltaTime,  0.1f * Time.deltaTime,  0.1f * Time.deltaTime);
		float a = renderer.material.color.a - 0.7f * Time.deltaTime;
		Color c = renderer.material.color;
		c.a = a;
		renderer.material.color = c;			
		// Calling this every frame only re-requests destruction, about 2 s on.
		Destroy (gameObject, 2);
	
	}
}
