/*
 * Stackable seal item that gives the player a 50 percent ConversionBonusEffect when used.
 */
using System;

[Serializable]
public class ConversionSealItem : InventoryItem
{
	public ConversionSealItem() : base(20, 5, TextManager.getTextManager().GetText("InvItemName_ConversionSeal"), "textures/Bang", InventoryItemType.Physical)
	{
        this.itemType = (this.itemType | InventoryItemType.Stackable);
		this.description = TextManager.getTextManager().GetText("InvItemDescription_ConversionSeal");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ConversionSeal");
        this.hueShift = 0.1f;
        this.SetAllSpriteNumbers(19459);
		this.usable = true;
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, this));
        // The effect is added directly, while the seal's removal above only waits in the event
        // queue until it is processed.
        GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, 50));

		base.UseItem();
	}
}
