/*
 * Carries a change to the player's piety and the piety read when the event is built. isBoonCost
 * flags changes that pay for a boon and defaults to false in the shorter constructor.
 */
using UnityEngine;

public class PlayerPietyEvent : GameEvent
{
  public PlayerObject player;
  public int currentPiety;
  public int pietyChange;
  public bool isBoonCost;

  public PlayerPietyEvent(PlayerObject _player, int _pietychange)
    : base()
  {
    player = _player;
    currentPiety = player.Piety;
    pietyChange = _pietychange;
    isBoonCost = false;
  }

  public PlayerPietyEvent(PlayerObject _player, int _pietychange, bool _isBoonCost)
    : base()
  {
    player = _player;
    currentPiety = player.Piety;
    pietyChange = _pietychange;
    isBoonCost = _isBoonCost;
  }

  public override string ToString()
  {
    return base.ToString() + " get " + pietyChange + " piety (from " + currentPiety + ")";
  }
}
