/*
 * Potion-type inventory item for plant matter with a localized name and description. It is hidden
 * from the codex, and all its sprites use one sprite number.
 */
using UnityEngine;

public class PlantMatterItem : InventoryItem 
{
	public PlantMatterItem() : base(0, -1,
	                                TextManager.getTextManager().GetText("InvItemName_PlantMatter"), 
	                                "textures/ManaPotion", 
	                                InventoryItemType.Potion)
	{
		this.showCodex = false;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PlantMatter");

		SetAllSpriteNumbers (25615);
	}
}
