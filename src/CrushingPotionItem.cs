/// <summary>
/// Single-charge potion. Using it registers a PlayerCrushingBlowHandler and plays a quaff sound,
/// and once its charge is spent it queues its own removal.
/// </summary>
public class CrushingPotionItem : PotionBaseItem
{
    public CrushingPotionItem()
        : base(20, 10, TextManager.getTextManager().GetText("InvItemName_CrushingPotion"), "textures/HealthPotion", InventoryItemType.Potion)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_CrushingPotion");
        SetAllSpriteNumbers(17416);
        usable = true;


		AddedEffects.AddEffect(typeof(CrushingBlowEffect));

		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;

		useType |= InventoryItemUseInfo.WhileMoving;
	}

	public override void UseItem()
	{
		// Charges starts at 1, so one use brings it to 0, lowers Value by valuePerCharge (clamped
		// at 0) and triggers the removal event below.
		base.Charges--;

		base.Value -= valuePerCharge;
		if (base.Value < 0)
		{
			base.Value = 0;
		}

		if (base.Charges <= 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		}

		EventManager.AddHandler(new PlayerCrushingBlowHandler());

		EventManager.AddEvent(new AudioPotionQuaffEvent());

		base.UseItem();
	}
}
