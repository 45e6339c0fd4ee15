/*
 * Signals that the player's poison was cured and by which cure type; the constructor leaves
 * currentHealth and healthChange at 0.
 */
using UnityEngine;

public class PlayerPoisonCureEvent : GameEvent
{
  public PlayerObject player;
  public int currentHealth;
  public int healthChange;
	public CureTypeEnum cureType;

  public PlayerPoisonCureEvent(PlayerObject _player, CureTypeEnum _cureType)
    : base()
  {
    player = _player;
		cureType = _cureType;
  }

  public override string ToString()
  {
    return base.ToString() + " Player cured of poison. ";
  }
}
