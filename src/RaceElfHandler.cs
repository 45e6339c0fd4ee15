using UnityEngine;

//Don't need to check if null since it can't exist without PlayerObject in GridObject
public class RaceElfHandler : GameEventHandler
{

    public RaceElfHandler() : base(5)
    {
        typeList.Add(typeof(PlayerConvertBonusEvent));
    }

    /// <summary>
    /// Each conversion adds 1 to max mana, whatever the player's level.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        _event.player.ManaMax++;
    }

}
