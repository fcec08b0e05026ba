/*
 * Turns a transform's world position into a 2D screen point, x and y kept and z dropped, through
 * the given camera.
 */
using UnityEngine;

public static class UIToolkits
{
	public static Vector2 GetUIObjectScreenPos(Transform transform, Camera camera)
	{
		Vector3 position = camera.WorldToScreenPoint(transform.position);
		return new Vector2(position.x, position.y);
	}
}
