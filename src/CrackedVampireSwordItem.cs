/*
 * While held, gives the player a life-steal effect of strength 1. Adding the sword also applies
 * five CorrodedEffect stacks and queues nine curse events, while removal takes back only the
 * life-steal instance.
 */
using UnityEngine;

public class CrackedVampireSwordItem : InventoryItem
{
	public CrackedVampireSwordItem()
		: base(25, 50, TextManager.getTextManager().GetText("InvItemName_CrackedVampireSword"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrackedVampireSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_VampireSword");
		SetAllSpriteNumbers(19456);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		GameManager.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
		// Five separate AddEffect calls, one stack each.
		GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
		GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
		GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
		GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
		GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
		for (int i = 0; i < 9; i++)
		{
			EventManager.AddEvent(new PlayerCursedEvent(GameManager.player, null));
		}
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// A new instance with the same arguments identifies the one to remove. The corrosion
		// stacks and curses remain after the sword leaves.
		GameManager.player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
		base.RemovedFromInventory(_player);
	}
}
