/// <summary>
/// Tracks mana spending for one CrystalBallItem and carries out or vets its use. Each mana spend
/// above 2 adds a charge to the item. A use event turns the stored charges into mana in exchange
/// for gold, and simulated try-use events block use under the same gold and charge conditions.
/// </summary>
public class CrystalBallHandler : GameEventHandler
{
	CrystalBallItem item;

	public CrystalBallHandler(CrystalBallItem _item) : base(5)
	{
		typeList.Add(typeof(SpendManaSuccessEvent));
		typeList.Add(typeof(CrystalBallUseEvent));

		simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));

		item = _item;
	}

	public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
		// Only spends of 3 or more count. The conversion value is 10 per charge, kept within
		// 1..50, so 3 charges give 30 and 6 charges give 50.
		if (_event.manaCost > 2)
		{
			item.manaCharges++;
			item.SetExplanation();

			item.ConversionValue = 10 * item.manaCharges;
			if (item.ConversionValue > 50)
			{
				item.ConversionValue = 50;
			}

			if (item.ConversionValue < 1)
			{
				item.ConversionValue = 1;
			}
		}

	}

	public virtual void ProcessGameEvent(CrystalBallUseEvent _event)
	{
		if (_event.player.Gold >= _event.crystalBall.goldCost && _event.crystalBall.manaCharges > 0)
		{
			_event.player.AddMana(_event.crystalBall.manaCharges);
			_event.crystalBall.manaCharges = 0;
            _event.crystalBall.ConversionValue = 1;

			EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));

			EventManager.AddEvent(new SpendGoldEvent(_event.player, _event.crystalBall.goldCost));
			// Each successful use raises the price of the next one by 2, giving 4, 6, 8 and so on.
			_event.crystalBall.goldCost += 2;
			_event.crystalBall.SetExplanation();

			EventManager.AddEvent(new AudioBuffEvent());
		}
		else
		{
			EventManager.AddEvent(new AudioItemUnableToUseEvent());
		}
	}

	public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
	{
		if (_event.item == item)
		{
			// Mirrors the real check in the use handler, but reads gold from the item's Owner
			// instead of the event's player.
			if(_event.item.Owner.Gold < item.goldCost || item.manaCharges <= 0)
			{
				_event.canUse = false;
			}
		}
	}
}
