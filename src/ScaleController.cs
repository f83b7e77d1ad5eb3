using UnityEngine;

/// <summary>
/// GUI layout is written for a 1280x800 screen; this scales it to the real one.
/// </summary>
public class ScaleController
{
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		float sx = Screen.width / 1280f, sy = Screen.height / 800f;
		return new Rect(x * sx, y * sy, width * sx, height * sy);
	}

	public static Rect scaledRect(Rect rect)
	{
		return scaledRect(rect.x, rect.y, rect.width, rect.height);
	}

	public static void setGUIScale()
	{
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 800f, 1));
	}
}
