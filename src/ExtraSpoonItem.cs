/*
 * Lockerable item, hidden from the codex, that adds 1 base damage while held. Removal subtracts
 * the same 1, so the two overrides must stay in step.
 */
using UnityEngine;

public class ExtraSpoonItem : InventoryItem
{
  public ExtraSpoonItem()
    : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Spoon"), "textures/Bang", InventoryItemType.Physical)
  {
    showCodex = false;
    itemType |= InventoryItemType.Lockerable;
    description = TextManager.getTextManager().GetText("InvItemDescription_Spoon");
    explanation = TextManager.getTextManager().GetText("InvItemExplanation_Spoon");
    SetAllSpriteNumbers(9223);
  }

  public override void AddedToInventory(PlayerObject _player)
  {
    _player.BaseDamage = _player.BaseDamage + 1;
    base.AddedToInventory(_player);
  }

  public override void RemovedFromInventory(PlayerObject _player)
  {
    _player.BaseDamage = _player.BaseDamage - 1;
    base.RemovedFromInventory(_player);
  }
}
