/*
 * Defines the Fighter player class. The constructor sets localized text, art names and three trait
 * types. SetupStats gives the new player six potion slots, the three trait effects plus a learning
 * effect, and sets the experience needed for the next level. SetupHandlers registers the Fighter
 * event handler and a death protection handler.
 */
using UnityEngine;

public class ClassFighter : PlayerClass
{
    public ClassFighter()
        :
        base(TextManager.getTextManager().GetText("ClassName_Fighter"),
        TextManager.getTextManager().GetText("ClassDesc_Fighter"),
        TextManager.getTextManager().GetText("ClassDesc2_Fighter"), 
        "textures/HeroBase", 0)
    {
        portraitName = "Fighter";
        buildingName = "AdventurersGuild01";
        classTraits.Add(typeof(FighterInstinctsEffect));
        classTraits.Add(typeof(FighterVeteranEffect));
        classTraits.Add(typeof(FighterPitDogEffect));
        buildingSpriteNum = 54282;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Effects.AddEffect(typeof(FighterInstinctsEffect));
        _player.Effects.AddEffect(typeof(FighterVeteranEffect));
        _player.Effects.AddEffect(typeof(FighterPitDogEffect));
        _player.Effects.AddEffect(typeof(LearningEffect));
        // Assigned rather than added, so it replaces whatever value the player had before this
        // call.
        _player.ExpNextLevel = 4;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassFighterHandler());
        EventManager.AddHandler(new PlayerDeathProtectionHandler());
    }
}
