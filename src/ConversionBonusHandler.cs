/// <summary>
/// Adds the player's conversion bonus to item conversions, with priority 5. The percent is read
/// from the player's current ConversionBonusEffect on each event, not kept from the constructor. A
/// real conversion gets the bonus once, then the handler unregisters and removes the effect; a
/// simulated one gets the same bonus without using anything up.
/// </summary>
public class ConversionBonusHandler : GameEventHandler
{
	public int bonusPercent;

    public ConversionBonusHandler()
    {
        this.bonusPercent = 0;

        this.priority = 5;
        this.typeList.Add(typeof(PlayerConvertItemEvent));
        this.simulatedTypeList.Add(typeof(PlayerConvertItemEvent));
    }

    public void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        int _conversionBonus;
        this.bonusPercent = 0;
        ConversionBonusEffect conversionEffect = (ConversionBonusEffect)_event.player.Effects.GetEffectInstance(typeof(ConversionBonusEffect));

		if (conversionEffect != null)
		{
            this.bonusPercent = conversionEffect.bonusPercent;
		}

        // Rounded down: a ConversionValue of 37 at 50 percent gives 18.5, so 18 is added; with no
        // effect the percent is 0 and nothing is added.
        _conversionBonus = (int)System.Math.Floor((double)(_event.item.ConversionValue * (bonusPercent / 100f)));

        _event.conversionAmount += _conversionBonus;

        // Single use: after the first real conversion both the handler and the effect are gone.
        RemoveHandler();
    }

    public void ProcessSimulatedGameEvent(PlayerConvertItemEvent _event)
    {
        int _conversionBonus;
        this.bonusPercent = 0;
        ConversionBonusEffect conversionEffect = (ConversionBonusEffect)_event.player.Effects.GetEffectInstance(typeof(ConversionBonusEffect));

        if (conversionEffect != null)
        {
            this.bonusPercent = conversionEffect.bonusPercent;
        }

        _conversionBonus = (int)System.Math.Floor((double)(_event.item.ConversionValue * (bonusPercent / 100f)));

        _event.conversionAmount += _conversionBonus;
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        // The effect is removed from PlayerObject.GetPlayer(), not from the event's player.
        PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ConversionBonusEffect));
    }
}
