/*
 * Scrolls the main texture horizontally by setting its offset to Time.time times scrollSpeed; for
 * example, after 4 s at 0.5 the offset is 2.
 */
using UnityEngine;

[System.Serializable]
public class scroll_offset : MonoBehaviour
{
	public float scrollSpeed = 0.5f;

	public virtual void Update ()
	{
	float offset = Time.time * scrollSpeed;
	renderer.material.SetTextureOffset ("_MainTex", new Vector2 (offset, 0));
    }
}
