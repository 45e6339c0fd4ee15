/// <summary>
/// Gives the player one gold for each qualifying enemy death while the glove is held, and grants
/// death-gaze immunity while the plate is held. Picking up the glove registers a new handler that
/// turns each enemy death event into an earn-gold event. Dropping it removes whichever handler the
/// lookup by type returns. The plate adds its effect to the player on pickup, removes it on drop,
/// and also lists it in its own added effects.
/// </summary>
public class MidasGloveHandler : GameEventHandler
{
	public MidasGloveHandler()
		: base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Deaths of enemies carrying the no-experience effect pay nothing.
		if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 1));
		}

	}
}

public class MidasGloveItem : InventoryItem
{
	public MidasGloveItem()
		: base(10, 45, TextManager.getTextManager().GetText("InvItemName_MidasGlove"), "textures/Bang", InventoryItemType.Physical)
	{
		// The lockerable flag is added on top of the physical type passed to the base constructor.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_MidasGlove");

		explanation = TextManager.getTextManager().GetText("InvItemExplanation_MidasGlove");

		SetAllSpriteNumbers(19462);
		hueShift = 0.5f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		MidasGloveHandler handler = new MidasGloveHandler();
		EventManager.AddHandler(handler);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// The handler instance is not stored, so removal depends on the lookup by type.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(MidasGloveHandler)));
		base.RemovedFromInventory(_player);
	}
}



public class MidasPlateItem : InventoryItem
{

	public MidasPlateItem()
		: base(100, -1, TextManager.getTextManager().GetText("InvItemName_MidasPlate"), "textures/Bang", InventoryItemType.Physical)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_MidasPlate");

		explanation = TextManager.getTextManager().GetText("InvItemExplanation_MidasPlate");

		SetAllSpriteNumbers(19465);
		hueShift = 0.5f;

		AddedEffects.AddEffect(typeof(ImmuneDeathGazeEffect_player));
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(ImmuneDeathGazeEffect_player));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(ImmuneDeathGazeEffect_player));
		base.RemovedFromInventory(_player);
	}

}
