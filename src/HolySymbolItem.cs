/// <summary>
/// Paladin's holy symbol: using it spends 25 piety to restore the holder to full health.
/// </summary>
public class HolySymbolItem : InventoryItem
{
	public HolySymbolItem()
		: base(15, 35, TextManager.getTextManager().GetText("InvItemName_HolySymbol"), "textures/Bang", InventoryItemType.Physical)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_HolySymbol");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_HolySymbol");
		hueShift = 0.15f;
		SetAllSpriteNumbers(9219);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}

	public override void UseItem()
	{
		// InventoryTryUseItemHandler refuses the use below 25 piety.
		owner.Piety -= 25;
		owner.AddHealth(owner.HealthMax);
		EventManager.AddEvent(new AnimHealEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.1f));
		EventManager.AddEvent(new AudioHealCastEvent());
		base.UseItem();
	}
}
