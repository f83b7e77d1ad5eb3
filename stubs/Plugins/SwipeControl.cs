// Stand-in for the third-party swipe menu script, not its code: a horizontal drag that starts in
// the mouse rect (GUI coordinates) moves value one step per partWidth pixels within 0..maxValue,
// snapping to a whole step on release; smoothValue eases toward value each frame.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public static SwipeControl Instance;
	public bool skipAutoSetup;
	public bool clickEdgeToSwitch;
	public int NumberOfLevel;
	public int maxValue;
	public float partWidth;
	public float smoothValue;
	float value, pressValue, pressX;
	bool dragging;
	Rect mouseRect;

	void Awake() { Instance = this; }

	public void SetMouseRect(Rect rect) { mouseRect = rect; }

	public void Setup() { value = smoothValue = 0; }

	void Update()
	{
		Vector3 p = Input.mousePosition;
		if (Input.GetMouseButtonDown(0) && mouseRect.Contains(new Vector2(p.x, Screen.height - p.y)))
		{
			dragging = true;
			pressX = p.x;
			pressValue = value;
		}
		if (dragging) value = Mathf.Clamp(pressValue + (pressX - p.x) / partWidth, 0, maxValue);
		if (dragging && Input.GetMouseButtonUp(0))
		{
			dragging = false;
			value = Mathf.Round(value);
		}
		smoothValue += (value - smoothValue) * 0.2f;
	}
}
