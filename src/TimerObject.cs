/*
 * A MonoBehaviour timer. CreateNew puts it on a new GameObject with a delay and an event. Update
 * then adds frame time until the delay is reached, queues the event with EventManager and destroys
 * the GameObject. Once fireMyEvent is cleared, counting stops and ResetTimer does nothing.
 */
using UnityEngine;

public class TimerObject : MonoBehaviour {
	
	protected float currentTime;
	public float CurrentTime { get { return currentTime; } }

	protected GameEvent fireEvent;

	protected float fireTime = 100;

	protected bool fireMyEvent = true;

	protected TimerObject()
	{

	}
	
	public static TimerObject CreateNew( float _delay, GameEvent _firedEvent )
	{
		GameObject obj = new GameObject();

		TimerObject timer = (TimerObject) obj.AddComponent( typeof(TimerObject) );
		timer.fireTime = _delay;
		timer.fireEvent = _firedEvent;
		timer.name = "Timer - " + _delay;

		return timer;
	}

	virtual public void Update()
	{
		if( fireMyEvent == true )
		{
			currentTime += Time.deltaTime;
	
			if( currentTime >= fireTime )
			{
				EventManager.AddEvent( fireEvent );
				Destroy();
			}
		}
	}

	virtual public void Destroy()
	{
		fireMyEvent = false;
		GameObject.Destroy( this.gameObject );
	}

	virtual public void ResetTimer( float _time )
	{
		if( fireMyEvent == true )
		{
			currentTime = 0f;
			fireTime = _time;
		}
	}
}
