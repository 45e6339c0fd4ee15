/*
 * Event asking for an altar to be smashed. It holds the player, the altar and the badShitHappens
 * flag, and AltarInfoPanel raises it with that flag set to true after the player confirms.
 */
using UnityEngine;

public class AltarSmashEvent : GameEvent 
{
    public PlayerObject player;
    public AltarInteraction altar;
    public bool badShitHappens;
    
    public AltarSmashEvent(PlayerObject _player, AltarInteraction _altar, bool _badShitHappens)
    {
        player = _player;
        altar = _altar;
        badShitHappens = _badShitHappens;
    }

    public override string ToString()
    {
        return base.ToString() + " Altar has been smashed ";
    }
}
