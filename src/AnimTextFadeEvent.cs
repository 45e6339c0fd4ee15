/*
 * Event describing text to show at a world position with an angle and delay, built from either a
 * world position or a grid cell; both constructors clear storeEvent.
 */
using UnityEngine;

public class AnimTextFadeEvent : GameEvent {

	public Vector3 position;
	public float angle;
	public string text;
	public float delay;
	
	public AnimTextFadeEvent(Vector3 _position, float _angle, string _text, float _delay)
	{
		delay = _delay;
		angle = _angle;
		text = _text;
		position = _position;
        storeEvent = false;
    }

    public AnimTextFadeEvent(GridPos _position, float _angle, string _text, float _delay) {
		delay = _delay;
		text = _text;
		angle = _angle;
		// A grid cell is offset by half a unit on x and y, placed at z -3, then shifted by the
		// current grid's world position: cell (2,3) gives (2.5,3.5,-3) plus that position.
		position = new Vector3(_position.x+0.5f, _position.y+0.5f, -3)+GameManager.gridManager.CurrentGrid.transform.position;
        storeEvent = false;
    }
}
