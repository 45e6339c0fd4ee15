/// <summary>
/// A crafting material of type Physical, Master and ForCrafting, hidden from the codex, with a
/// randomly chosen sprite.
/// </summary>
public class RubbishItem : InventoryItem
{
	private bool enchanted;
		
	public RubbishItem() : base(0, -1, TextManager.getTextManager().GetText("InvItemName_Rubbish"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Master | InventoryItemType.ForCrafting)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_Rubbish");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Rubbish");
		// The low bits of 9216 are zero, so ORing it with a random value from 0 to 11 (the upper
		// bound is excluded) equals adding it. This picks one of twelve consecutive sprites.
		SetAllSpriteNumbers(9216 | UnityEngine.Random.RandomRange(0, 12));
	}
		
}
