/*
 * From intro stage 2 on, shows the renderer and loops a hand-shake flip-book. Each shakehand step
 * waits 0.1 s, shows frame y and advances it; Update wraps y from 19 to 0, so frames 0 to 18
 * repeat.
 */
using UnityEngine;
using System.Collections;

public class hand : MonoBehaviour {
	public bool drop;
	public bool swapped;
	public bool swapped2;
	public bool shake;
	public int y;
	public int x;
	public Texture[] movieFrame;

	// Use this for initialization
	public hand(){
		x = 2;
	}	

	// Update is called once per frame
	public virtual void Update () {
		bool b = true;

		if (Intro.y >= 2) {
			renderer.enabled = true;
			shake = true;
		}

		if (shake == b) {
			drop = false;
			if(!swapped){
				StartCoroutine (shakehand ());
				swapped = true;
			}

			if(y == 19){
				y=0;
			}
		}
	}

	public virtual IEnumerator shakehand(){

		yield return new WaitForSeconds(0.1f);
		renderer.material.SetTexture("_MainTex", movieFrame[y]);
		y++;
		swapped = false;

	} 
}
