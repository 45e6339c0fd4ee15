/// <summary>
/// Gives the scroll a charge that a level-up restores and drinking a potion spends, at a cost of 3
/// gold, for +8 max health. The item registers a new handler when it is added to inventory and
/// removes it when it is removed. The charge lives on the item, which the handler reads and writes.
/// </summary>
public class AlchemistsScrollHandler : GameEventHandler
{
	private AlchemistsScrollItem item;

	/// <summary>
	/// Only LevelUpEvent and QuaffAnyPotionEvent are routed here, and the item reference is the
	/// handler's sole state.
	/// </summary>
	public AlchemistsScrollHandler(AlchemistsScrollItem _item) : base(5)
	{
		this.typeList.Add(typeof(LevelUpEvent));
		this.typeList.Add(typeof(QuaffAnyPotionEvent));
		this.item = _item;
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		if (!this.item.charged)
		{
			this.item.charged = true;
			this.item.SetExplanation(TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Charged"));
			EventManager.AddEvent(new AudioItemChargeEvent(0.002f));
		}
	}

	public virtual void ProcessGameEvent(QuaffAnyPotionEvent _event)
	{
		// Example: a charged scroll with 10 gold on a quaff leaves 7 gold, +8 max health and an
		// uncharged scroll. With 2 gold nothing changes and the charge is kept.
		if (this.item.charged && GameManager.player.Gold >= 3)
		{
			GameManager.player.Gold -= 3;
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 0));
			GameManager.player.HealthMax += 8;
			this.item.charged = false;
			this.item.SetExplanation(TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Uncharged"));
		}
	}
}

public class AlchemistsScrollItem : InventoryItem
{
	private AlchemistsScrollHandler handler;

	public bool charged;

	public AlchemistsScrollItem() : base(13, 40, TextManager.getTextManager().GetText("InvItemName_AlchemistsScroll"), "textures/Bang", (InventoryItemType)9)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_AlchemistsScroll");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Charged");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(19459);
		// New scrolls start charged, matching the charged explanation set above.
		this.charged = true;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		this.handler = new AlchemistsScrollHandler(this);
		EventManager.AddHandler(this.handler);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(this.handler);
		base.RemovedFromInventory(_player);
	}

	public void SetExplanation(string _explanation)
	{
		this.explanation = _explanation;
	}
}
