/*
 * While anne_script2.starting is true, slides the object right at 0.17 units per second toward
 * pos_A's x.
 */
using UnityEngine;

public class pan : MonoBehaviour {
public Transform pos_A;
public Transform Pos_B;
public int distance;
public void Update() {
	// The int cast truncates toward zero, so a gap of -0.6 becomes 0 and movement stops up to one
	// unit short of pos_A.
	distance = (int)(transform.position.x - pos_A.position.x);
	if (anne_script2.starting == true && distance < 0 ) {
	var tx = transform.position.x + (0.17f * Time.deltaTime);
	Vector3 temp12 = transform.position;
	temp12.x = tx; 
	transform.position = temp12; }
}
}
