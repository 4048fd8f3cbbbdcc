using UnityEngine;

public class last_shot : MonoBehaviour {
	
	// Update is called once per frame
	public virtual void Update () {

		// The object appears at intro stage 2 and is never hidden again here.
		if (Intro.y == 2) {
			renderer.enabled = true;
		}
	}
}
