/*
 * Defines the GoatMan player class. The constructor sets localized text, appends a race
 * description, sets its own sprite number and lists four trait types. SetupStats gives six potion
 * slots, three trait effects and a ration. SetupHandlers registers an experience handler and a
 * food handler.
 */
using UnityEngine;
using System;

public class ClassGoatMan : PlayerClass
{
    public ClassGoatMan()
        :
        base(TextManager.getTextManager().GetText("ClassName_GoatMan"),
            TextManager.getTextManager().GetText("ClassDesc_GoatMan"),
            TextManager.getTextManager().GetText("ClassDesc2_GoatMan"),
            "textures/HeroBase", 12)
    {
        portraitName = "GoatMan";
        buildingName = "Alchemist02";
        // The race text is a format string; 100 fills its placeholder before it is appended after
        // a blank line.
        description = description + "\n\n" +
            String.Format(TextManager.getTextManager().GetText("RaceDesc_GoatMan"), 100);
        spriteNumber = 22538;
        classTraits.Add(typeof(GoatManConvertEffect));
        classTraits.Add(typeof(GoatManDiverEffect));
        classTraits.Add(typeof(GoatManPrototypeEffect));
        classTraits.Add(typeof(GoatManHerbivoreEffect));
        buildingSpriteNum = 54293;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));

        _player.Effects.AddEffect(typeof(GoatManDiverEffect));
        _player.Effects.AddEffect(typeof(GoatManPrototypeEffect));
        _player.Effects.AddEffect(typeof(GoatManHerbivoreEffect));

        InventoryItem food = new RationItem();
        // The ration goes through a queued InventoryAddItemEvent rather than straight into the
        // inventory. It arrives when the event queue processes that event.
        EventManager.AddEvent(new InventoryAddItemEvent(_player, food));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new GoatManExperienceHandler());
        EventManager.AddHandler(new PlayerFoodHandler());
    }
}
