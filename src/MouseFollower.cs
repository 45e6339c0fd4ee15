/*
 * A game object that each frame moves to the mouse's world x and y from the main camera at z -10,
 * storing both coordinates in public fields.
 */
using UnityEngine;
public class MouseFollower : DDGameObject
{
	public float mouseX;
	public float mouseY;
	public MouseFollower() {
    }
	public static MouseFollower CreateNew() {
		GameObject gameObject = new GameObject();
		MouseFollower result = (MouseFollower)gameObject.AddComponent(typeof(MouseFollower));
		return result;
	}
	private void Update() {
		Vector3 mousePosition = Input.mousePosition;
		this.mouseX = Camera.mainCamera.ScreenToWorldPoint(mousePosition).x;
		this.mouseY = Camera.mainCamera.ScreenToWorldPoint(mousePosition).y;
		// The Vector4 converts implicitly to a Vector3, so its w component is dropped.
		base.transform.position = new Vector4(mouseX, mouseY, -10f, 1f);
	}
}
