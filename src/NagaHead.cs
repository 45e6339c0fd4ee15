/*
 * Serializable accessory item that takes its name from the text table and sets every sprite number
 * to one value.
 */
using System;
using UnityEngine;

[Serializable]
public class NagaHead : MonsterHeadItem
{
  public NagaHead()
    : base(350, -1, TextManager.getTextManager().GetText("InvItemName_NagaHead"), "textures/vampire", InventoryItemType.Accessory)
  {
    this.SetAllSpriteNumbers(14349);
  }
}
