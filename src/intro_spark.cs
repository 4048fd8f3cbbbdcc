/*
 * Two seconds after start, countdown sets spark. Update then runs playpuck one step at a time,
 * showing frames 1 to 13 at 0.15 s intervals, and hides the renderer once pucking reaches 13.
 */
using UnityEngine;
using System.Collections;

public class intro_spark : MonoBehaviour {
	public float movieSpeed;
	public Texture[] movieFrame;
	public int pucking;
	public bool swapped_pucked;
	public bool spark;
	// Use this for initialization
	public intro_spark(){
		movieSpeed = 0.1f;
	}
	public virtual void Start () {
		StartCoroutine (countdown ());
	}

	// Update is called once per frame
	public virtual void Update () {
		if (spark) {
			if (!swapped_pucked) {
				StartCoroutine (playpuck ());
				swapped_pucked = true;
			}

			if (pucking >= 13) {
				renderer.enabled = false;
			}
		}
	}

	public virtual IEnumerator playpuck(){
		yield return new WaitForSeconds(0.15f);
		if (pucking < 13) {
			pucking++;
			renderer.material.SetTexture ("_MainTex", movieFrame[pucking]);
			swapped_pucked = false;
		}
	}

	public virtual IEnumerator countdown(){
		yield return new WaitForSeconds(2);
		spark = true;
	}
}
