/*
 * Replaces the system pointer with this object, which follows the mouse and switches between two
 * textures depending on the static hover_now flag. The light machine scripts set hover_now to true
 * while the pointer is over their machine, and this script clears it when the ray hits an Untagged
 * object.
 */
using UnityEngine;

[System.Serializable]
public class cursor : MonoBehaviour
{
    public Texture[] movieFrame;
	public Transform the_circle;
	[System.NonSerialized]
	public static bool hover_now = false;

	public virtual void Start ()
	{
	Screen.showCursor = false;
    }

	public virtual void Update ()
	{
	RaycastHit hit = new RaycastHit ();
	// Only an Untagged hit clears the flag; a ray that hits nothing leaves hover_now as it was.
	if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject.tag == "Untagged")
            hover_now = false;
        if (hover_now) {
            // movieFrame needs at least two textures: index 1 is shown while hovering and index 0
            // otherwise.
            renderer.material.SetTexture ("_MainTex", movieFrame [1]);
			if (Input.GetKeyDown (KeyCode.Mouse0)) {
				Transform clone = null;
				// A click while hovering spawns a copy of the_circle at the cursor's current
				// position.
				clone = (Transform)Instantiate (this.the_circle, transform.position, transform.rotation);
			}
        }
        if (!hover_now)
            renderer.material.SetTexture ("_MainTex", movieFrame [0]);
		Vector3 MousePoint = Input.mousePosition;
		// The z of 3.3 is the distance from the camera, so the cursor sits 3.3 world units in
		// front of it.
		Vector3 ScreenPoint = Camera.main.ScreenToWorldPoint (new Vector3 (MousePoint.x, MousePoint.y, 3.3f));
		transform.position = ScreenPoint;
    }
}
