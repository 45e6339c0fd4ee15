/// <summary>
/// Pendant found in the lore sub-dungeons: using it reveals what it is, granting experience, and
/// it is gone.
/// </summary>
public class MysteryPendantItem : InventoryItem
{
	public MysteryPendantItem()
		: base(5, 10, TextManager.getTextManager().GetText("InvItemName_MysteryPendant"), "textures/Bang", InventoryItemType.Physical)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_MysteryPendant");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_MysteryPendant");
		hueShift = 0.6f;
		SetAllSpriteNumbers(9217);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5, 5));
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		base.UseItem();
	}
}
