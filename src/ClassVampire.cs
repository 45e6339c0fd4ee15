/*
 * Defines the vampire class. The constructor appends a race description and lists four traits.
 * SetupStats gives six backpack slots and fixed regeneration values. It adds three vampire
 * effects, a sanguine effect, life steal, and immunity to mana burn and poison. SetupHandlers
 * registers nothing.
 */
using UnityEngine;
using System;

public class ClassVampire : PlayerClass
{
    public ClassVampire():
        base(TextManager.getTextManager().GetText("ClassName_Vampire"), TextManager.getTextManager().GetText("ClassDesc_Vampire"), TextManager.getTextManager().GetText("ClassDesc2_Vampire"), "textures/HeroBase", 12)
    {
        portraitName = "Vampire";

        buildingName = "Alchemist02";

        //Adds in the race description
        description += "\n\n" + String.Format(TextManager.getTextManager().GetText("RaceDesc_Vampire"), 120);

        this.spriteNumber = 22541;

        this.classTraits.Add(typeof(VampireConvertEffect));
        this.classTraits.Add(typeof(VampireUndeadEffect));
        this.classTraits.Add(typeof(VampireDamnedEffect));
        this.classTraits.Add(typeof(VampireThirstEffect));

        buildingSpriteNum = 54292;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        // Both regeneration values are assigned outright, replacing whatever the player had,
        // rather than adjusted.
        _player.HealthRegen = 1f;
        _player.ManaRegen = 1;

        _player.Effects.AddEffect(typeof(VampireUndeadEffect));

        _player.Effects.AddEffect(typeof(VampireDamnedEffect));

        _player.Effects.AddEffect(typeof(VampireThirstEffect));
        // Sanguine and life steal are built as instances so their values, 0.1 and 1, can be passed
        // to them.
        _player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_player.Effects, 0.1f));
        _player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 1));

        _player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
        _player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
    }

    public override void SetupHandlers(PlayerObject _player)
    {

    }
}
