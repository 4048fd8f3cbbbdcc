/*
 * Hides the object tagged broken_light and sets the static fake flag when it is clicked after
 * OnTriggerEnter has set triggered and before OnTriggerExit clears it.
 */
using UnityEngine;

public class broken_light_bulb : MonoBehaviour {


public static bool fake;
public bool triggered;

public void Start () {
// Static fields keep their value across scene loads, so fake is cleared here.
fake=false;
}

// Update is called once per frame
public void Update () {
var sz = true;
	  RaycastHit hit;
          if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && (Input.GetKeyDown(KeyCode.Mouse0) && (hit.collider.gameObject.tag == "broken_light"))) {
if ( triggered == sz) {
transform.renderer.enabled = false;
fake = true;
}
}}

 public void OnTriggerEnter(){
triggered=true;}


 public void OnTriggerExit(){
triggered=false;}

}
