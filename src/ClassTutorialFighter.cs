/*
 * Defines a minimal starting class with a guard portrait, a fixed sprite number, the codex hidden,
 * no building name and no traits. SetupStats only adds six backpack slots, with no stat changes or
 * effects. SetupHandlers registers a handler whose constructor lists no event types.
 */
using UnityEngine;

public class ClassTutorialFighter : PlayerClass
{
    public ClassTutorialFighter() :
        base(TextManager.getTextManager().GetText("ClassName_TutorialFighter"), TextManager.getTextManager().GetText("ClassDesc_TutorialFighter"), TextManager.getTextManager().GetText("ClassDesc2_TutorialFighter"), "textures/HeroBase", 0)
    {
        portraitName = "Guard";

        this.spriteNumber = this.spriteNumber = 22536;

        // This is false only here among these classes, so this class's codex is not shown.
        showCodex = false;

        buildingSpriteNum = 54282;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassTutorialFighterHandler());
    }

}

public class ClassTutorialFighterHandler : GameEventHandler
{

    /// <summary>
    /// No event types are added, so this registered handler receives no events.
    /// </summary>
    public ClassTutorialFighterHandler() :
        base(15)
	{
    }
}
