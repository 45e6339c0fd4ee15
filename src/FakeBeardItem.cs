/*
 * Lockerable item that, each time it is added to an inventory, grants GameManager.player 5
 * experience with no enemy. Nothing is taken back when it is removed.
 */
using UnityEngine;

public class FakeBeardItem : InventoryItem
{
  public FakeBeardItem()
    : base(10, -1, TextManager.getTextManager().GetText("InvItemName_FakeBeardItem"), "textures/Bang", InventoryItemType.Physical)
  {
    itemType |= InventoryItemType.Lockerable;
    description = TextManager.getTextManager().GetText("InvItemDescription_FakeBeardItem");
    explanation = TextManager.getTextManager().GetText("InvItemExplanation_FakeBeardItem");
    SetAllSpriteNumbers(14340);
  }

  public override void AddedToInventory(PlayerObject _player)
  {
    // Goes to GameManager.player rather than the _player argument.
    EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5, 5));
    base.AddedToInventory(_player);
  }
}
