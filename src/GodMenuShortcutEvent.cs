/*
 * A game event for jumping to or returning from an altar shortcut; keyDown selects the direction.
 */
using UnityEngine;

public class GodMenuShortcutEvent:GameEvent 
{
	public PlayerObject player;
	public AltarInteraction altar;
	public GridPos playerStartLocation;
	public bool keyDown;
	
	public GodMenuShortcutEvent(PlayerObject _player, bool _keyDown)
	{
		player = _player;
		// Records where the player stood when the event was created.
		playerStartLocation = new GridPos(_player.GridPosX, _player.GridPosY);
		keyDown = _keyDown;
	}
	
	public override string ToString()
	{
		if (keyDown)
		{
			return base.ToString() + " Shortcutting to altar...";
		}
		else
		{
			return base.ToString() + " returning from altar shortcut...";
		}
	}
}
