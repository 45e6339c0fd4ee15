using UnityEngine;

/// <summary>
/// Charges the fire heart for each costly spell cast while it is held.
/// </summary>
public class FireHeartHandler : GameEventHandler
{
	FireHeartItem item;

	/// <summary>
	/// The 5 sets this handler's priority or order in the base handler.
	/// </summary>
	public FireHeartHandler(FireHeartItem _item) : base(5)
	{
		// Add the spend mana success event.
		typeList.Add(typeof (SpendManaSuccessEvent));

		item = _item;
	}

	//processes a spend mana successful event
	public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
		// If the player casted a spell that costs more than 2 mana.
		if (_event.manaCost > 2)
		{
			// Increase this item's health charge.
			item.healthCharge += 0.05f;

			// Limit the charge to 100% else subsequent spells may even out to below 100%.
			if (item.healthCharge > 1.0f)
			{
				// Charge is capped at 1.0 (full health); each spell over 2 mana adds 0.05, so 20
				// such spells fill it.
				item.healthCharge = 1.0f;
			}

			// Keeps the shown percentage in step with the charge.
			item.SetExplanation();

			// Update the item's conversion value.
			item.ConversionValue = Mathf.FloorToInt(50.0f * item.healthCharge);
			if (item.ConversionValue > 50)
			{
				// Conversion value is kept between 1 and 50; e.g. a charge of 0.35 gives 17.
				item.ConversionValue = 50;
			}
			if (item.ConversionValue < 1)
			{
				item.ConversionValue = 1;
			}
		}

	}
}
