// Stand-in for the touch input plug-in (outside code, not had here): written from its callers, it
// turns mouse button 0 into touches of finger 0 while stimulateMouseTouches is on.
using System;
using UnityEngine;

public class TouchHandler : MonoBehaviour
{
	public static bool stimulateMouseTouches;
	static TouchHandler shared;

	public event Action<int, Vector2> onTouchesBegin, onTouchesMoved, onTouchesStationary, onTouchesEnded, onTouchesCancelled;
	Vector2 last;

	/// <summary>The one handler, made on its own object when first asked or after a scene load.</summary>
	public static TouchHandler SharedHandler()
	{
		if (shared == null) shared = new GameObject("TouchHandler").AddComponent<TouchHandler>();
		return shared;
	}

	void Update()
	{
		if (!stimulateMouseTouches) return;
		Vector2 pos = Input.mousePosition;
		if (Input.GetMouseButtonDown(0)) onTouchesBegin?.Invoke(0, pos);
		else if (Input.GetMouseButton(0))
		{
			if (pos != last) onTouchesMoved?.Invoke(0, pos);
			else onTouchesStationary?.Invoke(0, pos);
		}
		else if (Input.GetMouseButtonUp(0)) onTouchesEnded?.Invoke(0, pos);
		last = pos;
	}
}
