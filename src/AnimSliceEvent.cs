/*
 * Event describing a slice effect, placed either by grid cell or by exact world position, with a
 * rotation, delay, and flags for player attack, first strike and slow strike. Each constructor
 * fills the unused location field with a fixed value and clears storeEvent.
 */
using UnityEngine;

public class AnimSliceEvent : GameEvent {

	public Vector3 truePosition;
	public GridPos gridPosition;
	public Quaternion randomRotation;
	public float delay;
	public bool playerAttack;
    public bool firstStrike;
    public bool slowStrike;
	
	public AnimSliceEvent(GridPos _position, Quaternion _randomRotation, float _delay, bool _playerAttack, bool _firstStrike, bool _slowStrike)
	{
		delay = _delay;
		// The grid constructor sets truePosition to (-2,-2,-2), a fixed value distinct from the
		// world position the other constructor stores.
		truePosition = new Vector3(-2,-2,-2);
		gridPosition = _position;
		randomRotation = _randomRotation;
		playerAttack = _playerAttack;
        firstStrike = _firstStrike;
        slowStrike = _slowStrike;
        storeEvent = false;
    }
	
	public AnimSliceEvent(Vector3 _position, Quaternion _randomRotation, float _delay, bool _playerAttack, bool _firstStrike = false, bool _slowStrike = false)
	{
		delay = _delay;
		truePosition = _position;
		// The world-position constructor leaves gridPosition as a default GridPos; its strike
		// flags default to false when omitted.
		gridPosition = new GridPos();
		randomRotation = _randomRotation;
		playerAttack = _playerAttack;
        firstStrike = _firstStrike;
        slowStrike = _slowStrike;
		storeEvent = false;
    }
}
