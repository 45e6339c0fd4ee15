/// <summary>
/// Usable quest item hidden from the codex; using it runs the base use logic, opens a loading
/// panel, then queues a switch to GameplayScene at the end of the event queue, behind events
/// already queued. Its inventory add and remove overrides only delegate to the base.
/// </summary>
public class PuzzleRestartItem : InventoryItem
{
	public PuzzleRestartItem()
		: base(0, -1, TextManager.getTextManager().GetText("InvItemName_PuzzleRestart"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical)
	{
		showCodex = false;
		itemType |= InventoryItemType.Quest;
		description = TextManager.getTextManager().GetText("InvItemDescription_PuzzleRestart");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PuzzleRestart");
		SetAllSpriteNumbers(19461);
		usable = true;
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
		LoadingPanel.CreateNew();
		EventManager.AddEventAtEndOfQueue(new SwitchSceneEvent("GameplayScene"));
	}
}
