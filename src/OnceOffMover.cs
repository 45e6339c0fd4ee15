/*
 * Unity component that glides its GameObject from startPos to endPos over totalTime seconds with a
 * cubic ease-out, easing x and y separately and leaving z untouched. CreateNew makes a new
 * GameObject, adds this component, stores the path and places the object at the start; Update then
 * moves it each frame.
 */
using UnityEngine;

public class OnceOffMover : DDGameObject
{
	protected Vector3 startPos;

	protected Vector3 endPos;

	protected float totalTime;

	protected float currentTime;

	public OnceOffMover()
	{
	}

	public static OnceOffMover CreateNew(Vector3 _startPos, Vector3 _endPos, float _time)
	{
		GameObject obj = new GameObject();
		OnceOffMover onceOffMover = (OnceOffMover)obj.AddComponent(typeof(OnceOffMover));
		onceOffMover.startPos = _startPos;
		onceOffMover.endPos = _endPos;
		onceOffMover.totalTime = _time;
		onceOffMover.transform.position = _startPos;
		return onceOffMover;
	}

	public void Update()
	{
		currentTime += Time.deltaTime;
		// An axis within 0.05 of its target snaps to it. Otherwise it keeps easing until
		// currentTime reaches totalTime, when it is set to the target, so a totalTime of 0 jumps
		// there on the first frame.
		if (Mathf.Abs(base.transform.position.y - endPos.y) > 0.05f)
		{
			float newY = base.transform.position.y;
			if (currentTime < totalTime && currentTime > 0f)
			{
				// With t = currentTime / totalTime - 1, the fraction covered is t³ + 1; at
				// halfway, t = -0.5 gives 0.875 of the distance.
				float t = currentTime / totalTime;
				t -= 1f;
				newY = (endPos.y - startPos.y) * (t * t * t + 1f) + startPos.y;
			}
			if (currentTime >= totalTime)
			{
				newY = endPos.y;
			}
			base.transform.position = new Vector3(base.transform.position.x, newY, base.transform.position.z);
		}
		else
		{
			base.transform.position = new Vector3(base.transform.position.x, endPos.y, base.transform.position.z);
		}
		if (Mathf.Abs(base.transform.position.x - endPos.x) > 0.05f)
		{
			float newX = base.transform.position.x;
			if (currentTime < totalTime && currentTime > 0f)
			{
				float t = currentTime / totalTime;
				t -= 1f;
				newX = (endPos.x - startPos.x) * (t * t * t + 1f) + startPos.x;
			}
			if (currentTime >= totalTime)
			{
				newX = endPos.x;
			}
			base.transform.position = new Vector3(newX, base.transform.position.y, base.transform.position.z);
		}
		else
		{
			base.transform.position = new Vector3(endPos.x, base.transform.position.y, base.transform.position.z);
		}
	}
}
