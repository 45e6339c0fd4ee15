/*
 * Restores mana when a mana potion is quaffed, and works out the predicted result for simulated
 * quaff events such as the item's mouse-over preview.
 */
using System;

public class ManaPotionHandler : GameEventHandler
{
	public ManaPotionHandler():base(5)
	{
        simulatedTypeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));
	}
    public override void PreAdditionHook()
    {
        // Only one instance is kept: if a handler of this type is already registered, this new one
        // removes itself.
        if (EventManager.GetHandlerByType(typeof(ManaPotionHandler)) != null)
        {
            EventManager.RemoveHandler(this);
        }
        base.PreAdditionHook();
    }

    virtual public void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        // Restores 40% of ManaMax plus ManaPotionPower percent, rounded down. For example, ManaMax
        // 10 with power 25 gives floor(6.5) = 6.
        var addition = (int)System.Math.Floor((double) (_event.player.ManaMax * (0.4f + _event.player.ManaPotionPower / 100f)));
        _event.player.AddMana(addition);
    }

    virtual public void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event)
    {
        var addition = (int)System.Math.Floor((double)(_event.player.ManaMax * (0.4f + _event.player.ManaPotionPower / 100f)));
        _event.finalPlayerMana += addition;

        // The preview value is capped at ManaMax.
        if (_event.finalPlayerMana > _event.player.ManaMax)
        {
            _event.finalPlayerMana = _event.player.ManaMax;
        }
    }
}
