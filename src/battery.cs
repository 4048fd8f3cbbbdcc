/*
 * Animates the battery once timetodrop is set: a coroutine chain steps drop from 7 up to 10 every
 * 0.15 seconds, showing movieFrame[drop], so movieFrame needs at least 11 textures.
 */
using UnityEngine;
using System.Collections;

public class battery : MonoBehaviour {
public Texture[] movieFrame;
public static bool hover;
public bool swapped;
public int frame;
public bool blink;
public static bool timetodrop;
public int drop;
public bool swapped2;
public Transform the_circle;
public bool spawned;


public battery(){
drop = 7;
}


public void Update () {
if (timetodrop) {
if (spawned == false) {
spawned = true;
}


if (swapped2 == false) {
	StartCoroutine(dropping());
	swapped2=true;}

	
	
}
// drop starts at 7 and only rises, so this pins y at -4.9 on every frame.
if (drop > 6) {
	      var temp4 = transform.position;
	      var pq = -4.9f;
		temp4.y = pq;
		transform.position = temp4;
}
if (drop >= 10) {drop = 10;}
}

 public IEnumerator dropping () {
	
		yield return new WaitForSeconds(0.15f);
		
		if (drop < 10) {
			drop++;
			renderer.material.SetTexture("_MainTex", movieFrame[drop]);
			swapped2 = false;}
	}
}
