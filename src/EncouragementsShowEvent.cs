/*
 * Event asking for the encouragements panel to be shown, carrying whether the game should exit.
 */
using UnityEngine;

public class EncouragementsShowEvent : GameEvent
{
	public bool exitGame;

	public EncouragementsShowEvent(bool _exitGame)
	{
		exitGame = _exitGame;
	}

	public override string ToString()
	{
		return base.ToString() + "Show encouragements panel";
	}
}
