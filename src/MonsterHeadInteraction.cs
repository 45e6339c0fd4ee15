/*
 * Serializable pickup that places a monster trophy item on the map and opens the enemy trophy
 * panel for it.
 */
using System;

[Serializable]
public class MonsterHeadInteraction : PickupBase
{
	public string itemName;
	public InventoryItem item;

	public MonsterHeadInteraction(InventoryItem _item)
	{
		item = _item;
		// Name and dropped sprite name are copied from the item before Setup runs.
		itemName = item.Name;
		spriteName = item.DroppedSpriteName;
		pickupEventType = typeof( UIAddEnemyTrophyPanel ); 
		depthPriority = 28;
		Setup();
	}

	public override string ToString ()
	{
		return "Monster trophy : " + item.Name;
	}
	
	protected override void SetupGraphic()
	{
		// The graphic and sprite number come from the wrapped item, so the pickup looks like the
		// item it holds.
		graphic = item.CreateSprite (1, 1);
		spriteNumber = item.spriteNumber;
	}
	
	public InfoPanelBase CreateInfoPanel()
	{
		InfoPanelBase panel;
		bool showGlow = false;
		// Only in the live-fire tutorial dungeon does the panel's main button glow.
		if (InfoCarrier.GetInfoCarrier().Dungeon == typeof(TutorialDungeonLiveFire))
			showGlow = true;
		panel = EnemyTrophyPanel.CreateNew(this);
		if (showGlow)
		    ((EnemyTrophyPanel)panel).MainButton.SetGlow(true);
			
        return panel;
	}
	
}
