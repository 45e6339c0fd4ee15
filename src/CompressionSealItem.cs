/*
 * Defines the stackable compression seal item, which arms CompressionSealClickHandler when used
 * instead of acting at once.
 */
using System;

[Serializable]
public class CompressionSealItem : InventoryItem
{
	public CompressionSealItem() : base(16, 5, TextManager.getTextManager().GetText("InvItemName_CompressionSeal"), "textures/Bang", InventoryItemType.Physical)
	{
        this.itemType = (this.itemType | InventoryItemType.Stackable);
		this.description = TextManager.getTextManager().GetText("InvItemDescription_CompressionSeal");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_CompressionSeal");

        this.hueShift = 0.23f;

        this.SetAllSpriteNumbers(19459);
		this.usable = true;
	}

	/// <summary>
	/// The current ClickHandler is unregistered and handed to the new handler, which re-adds it
	/// when finished; the seal is removed only after a successful shrink, not here.
	/// </summary>
	public override void UseItem()
	{
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(ClickHandler));

        EventManager.RemoveHandler(_handler);

        EventManager.AddHandler(new CompressionSealClickHandler(_handler, this));

        base.UseItem();
	}
}
