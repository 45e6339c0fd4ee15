/*
 * Base class for monster trophy heads that flags them as trophies and prices them for the current
 * run.
 */
using System;

[Serializable]
public class MonsterHeadItem : InventoryItem
{
	protected PlayerObject fb;
	protected int baseValue;
	public MonsterHeadItem (int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType) : base (_value, _conversionValue, _name, _spriteName, _itemType)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_MonsterHead");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_MonsterHead");
		baseValue = _value;
		// OR adds the Trophy flag while keeping the item type passed in, such as Vessel for
		// MinotaurHead.
		itemType |= InventoryItemType.Trophy;

	}
	
	/// <summary>
	/// Starts from a price set by how many trophy types already have stored values (0→150, 1→200,
	/// 2→250, more→300); a value stored for this type replaces it. The golden-multiplier dungeon
	/// triples the result, and each ThiefDen_BossBet preparation adds half with integer division.
	/// Example: stored 200, golden dungeon → 600, one bet → 900.
	/// </summary>
	public int CalcValue()
	{
		int value = 150;

		switch (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.Count)
		{
		case 0:
			value = 150;
			break;
		case 1:
			value = 200;
			break;
		case 2:
			value = 250;
			break;
		default:
			value = 300;
			break;
		}

		if (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.ContainsKey(this.GetType()))
		{
			value = InfoCarrier.GetInfoCarrier().MonsterTrophyValues[this.GetType()];
		}
		
		if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == InfoCarrier.GetInfoCarrier().Dungeon)
		{
			value *= 3;
		}
		foreach (BuildingSlot bldg in InfoCarrier.GetInfoCarrier().Preparations) {
			if (bldg.GetType () == typeof(ThiefDen_BossBet))
				value += value / 2;
		}
		
		return value;
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
	
	public override void UseItem()
	{
		base.UseItem();
	}
}
