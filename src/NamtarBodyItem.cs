/*
 * Quest accessory that NamtarDungeonHandler drops when NamtarBoss2 to NamtarBoss5 die, and spends
 * to let the player down stairs into recorded boss levels.
 */
using System;

[Serializable]
public class NamtarBodyItem : InventoryItem
{

  public NamtarBodyItem()
    : base(0, -1, TextManager.getTextManager().GetText("InvItemName_NamtarBody"), "textures/Bang", InventoryItemType.Accessory)
  {
    showCodex = false;
    // The OR keeps the Accessory flag and adds Quest.
    this.itemType |= InventoryItemType.Quest;
    this.description = TextManager.getTextManager().GetText("InvItemDescription_NamtarBody");
    this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarBody");
    this.SetAllSpriteNumbers(5100 + 21);
  }

  /// <summary>
  /// Both inventory hooks only defer to the base class.
  /// </summary>
  public override void AddedToInventory(PlayerObject _player)
  {
    base.AddedToInventory(_player);
  }

  public override void RemovedFromInventory(PlayerObject _player)
  {
    base.RemovedFromInventory(_player);
  }
}
