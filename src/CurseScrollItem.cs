/// <summary>
/// Using the scroll adds a physical and a magic resistance effect to the player, each built with 5
/// and the player's MaxResistance. It also raises ManaMax by one and queues three PlayerCursedEvent
/// instances. Last, it queues the item's own removal from its owner's inventory. The item is a
/// lockerable scroll with limited use, its texts come from the text manager, and its inventory
/// hooks defer to the base class.
/// </summary>
public class CurseScrollItem : InventoryItem
{
	public bool charged;

	public CurseScrollItem()
		: base(13, 20, TextManager.getTextManager().GetText("InvItemName_CurseScroll"), "textures/Bang", InventoryItemType.Scroll)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CurseScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CurseScroll");
		hueShift = 0.5f;
		SetAllSpriteNumbers(19459);
		usable = true;
		useType = InventoryItemUseInfo.Limited;
	}

	public override void UseItem()
	{
		PhysicalResistEffect physicalResistEffect = new PhysicalResistEffect(GameManager.player.Effects, 5f, GameManager.player.MaxResistance);
		GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physicalResistEffect);
		MagicResistEffect magicResistEffect = new MagicResistEffect(GameManager.player.Effects, 5f, GameManager.player.MaxResistance);
		GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		GameManager.player.ManaMax++;
		for (int i = 0; i < 3; i++)
		{
			EventManager.AddEvent(new PlayerCursedEvent(GameManager.player));
		}
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
