// Stand-in for a touch-stick library's TouchController and TouchStick, which no registry serves:
// written from Control1's calls alone. Each stick is a circle on the screen; a touch that begins
// inside it holds it until that finger ends.
using System;
using UnityEngine;

[Serializable]
public class TouchStick
{
	public Vector2 center;
	public float radius = 100;
	internal int finger = -1;
	internal Vector2 position;

	public bool Pressed() => finger >= 0;

	/// <summary>The offset from the centre over the radius, at most 1 long.</summary>
	public Vector2 GetVec()
	{
		if (!Pressed()) return new Vector2(0, 0);
		var v = new Vector3(position.x - center.x, position.y - center.y, 0) / radius;
		if (v.magnitude > 1) v = v.normalized;
		return new Vector2(v.x, v.y);
	}
}

public class TouchController : MonoBehaviour
{
	public TouchStick[] sticks = new TouchStick[0];

	public TouchStick GetStick(int index) => sticks[index];

	void Update()
	{
		foreach (var stick in sticks)
		{
			bool held = false;
			for (int i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				if (touch.fingerId != stick.finger) continue;
				held = touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
				stick.position = touch.position;
			}
			if (!held) stick.finger = -1;
		}
		for (int i = 0; i < Input.touchCount; i++)
		{
			var touch = Input.GetTouch(i);
			if (touch.phase != TouchPhase.Began) continue;
			foreach (var stick in sticks)
				if (!stick.Pressed() && Vector3.Distance(touch.position, stick.center) <= stick.radius)
				{
					stick.finger = touch.fingerId;
					stick.position = touch.position;
					break;
				}
		}
	}
}
