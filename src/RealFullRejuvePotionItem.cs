/// <summary>
/// Player-targeted healing potion. Using it raises maximum health by 10 and maximum mana by 1, then
/// asks AddHealth for the gap to the new maximum: health 30 with a new maximum of 60 requests 30.
/// It queues a poison cure only when the owner has PoisonPlayerEffect. It then refills mana, queues
/// a mana burn cure and queues its own removal.
/// </summary>
public class RealFullRejuvePotionItem:InventoryItem
{
		public RealFullRejuvePotionItem() :
				base(1, 35, TextManager.getTextManager().GetText("InvItemName_RealFullRejuvePotion"), "textures/Bang", InventoryItemType.Magical)
		{
				description = TextManager.getTextManager().GetText("InvItemDescription_RealFullRejuvePotion");
				explanation = TextManager.getTextManager().GetText("InvItemExplanation_RealFullRejuvePotion");
				SetAllSpriteNumbers(17408);
				hueShift = .1f;
				usable = true;
				useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Healing;
		}

		public override void UseItem()
		{
				GameManager.player.HealthMax += 10;
				GameManager.player.ManaMax += 1;
				GameManager.player.AddHealth(GameManager.player.HealthMax - GameManager.player.Health, false);

				if (owner.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
				{
						EventManager.AddEvent(new PlayerPoisonCureEvent(owner, CureTypeEnum.SpiderPotion));
				}
				GameManager.player.AddMana(GameManager.player.ManaMax - GameManager.player.Mana);
				EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));
				EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

		}
}
