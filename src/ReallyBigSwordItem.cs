/// <summary>
/// Physical item whose effects exist only while it is held. Adding it gives the player
/// SlowStrikeEffect and PhysicalPierceEffect, and removing it takes both away, each before the base
/// handler runs. The two lists must match so that no effect lingers.
/// </summary>
public class ReallyBigSwordItem : InventoryItem
{
		public ReallyBigSwordItem() :
				base(12, 35, TextManager.getTextManager().GetText("InvItemName_ReallyBigSword"), "textures/Bang", InventoryItemType.Physical)
		{
				description = TextManager.getTextManager().GetText("InvItemDescription_ReallyBigSword");
				explanation = TextManager.getTextManager().GetText("InvItemExplanation_ReallyBigSword");
				SetAllSpriteNumbers(19456);
				hueShift = .5f;
		}

		public override void AddedToInventory(PlayerObject _player)
		{
				_player.Effects.AddEffect(typeof(SlowStrikeEffect));
				_player.Effects.AddEffect(typeof(PhysicalPierceEffect));
				base.AddedToInventory(_player);
		}

		public override void RemovedFromInventory(PlayerObject _player)
		{
				_player.Effects.RemoveEffect(typeof(SlowStrikeEffect));
				_player.Effects.RemoveEffect(typeof(PhysicalPierceEffect));
				base.RemovedFromInventory(_player);
		}
}
