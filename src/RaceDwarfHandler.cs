using UnityEngine;

//Don't need to check if null since it can't exist without PlayerObject in GridObject
public class RaceDwarfHandler : GameEventHandler
{

    /// <summary>
    /// Handler registered with priority value 5.
    /// </summary>
    public RaceDwarfHandler() : base(5)
    {
        typeList.Add(typeof(PlayerConvertBonusEvent));
    }

    /// <summary>
    /// Each conversion raises max health by the player's level, so a level 4 player gains 4, and
    /// the health bonus by 1.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        _event.player.HealthMax += _event.player.Level;
        _event.player.HealthBonus++;
    }

}
