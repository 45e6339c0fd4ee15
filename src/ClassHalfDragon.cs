/*
 * Defines the half-dragon playable class. The constructor fills in the display data: the localized
 * name and descriptions, the portrait, the building, the sprite numbers and the trait types listed
 * for the class. SetupStats applies the starting kit to a new player: six backpack slots, ten more
 * maximum health, and a set of effects that includes a knock-back instance built with the value
 * 20. SetupHandlers registers nothing, so this class adds no event handler of its own.
 */
using UnityEngine;
using System;

public class ClassHalfDragon : PlayerClass
{
    public ClassHalfDragon():
        base(TextManager.getTextManager().GetText("ClassName_HalfDragon"), TextManager.getTextManager().GetText("ClassDesc_HalfDragon"), TextManager.getTextManager().GetText("ClassDesc2_HalfDragon"), "textures/HeroBase", 12)
    {
        portraitName = "HalfDragon";

        buildingName = "Alchemist02";

        //Adds in the race description
        description += "\n\n" + String.Format(TextManager.getTextManager().GetText("RaceDesc_HalfDragon"), 100);

        this.spriteNumber = 22540;

        this.classTraits.Add(typeof(HalfDragonConvertEffect));
        this.classTraits.Add(typeof(HalfDragonBreathEffect));
        this.classTraits.Add(typeof(HalfDragonTailEffect));
        this.classTraits.Add(typeof(HalfDragonStatureEffect));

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

        // Only the cap is raised here; current Health is not touched, unlike the rogue and
        // sorcerer, which refill their pools after changing the cap.
        _player.HealthMax += 10;

        _player.Effects.AddEffect(typeof(HalfDragonBreathEffect));

        _player.Effects.AddEffect(typeof(HalfDragonTailEffect));

        _player.Effects.AddEffect(typeof(HalfDragonStatureEffect));
        // AddEffectInstance takes an effect that is already built, so the value 20 can be passed
        // to its constructor; the plain AddEffect calls above pass only a type.
        _player.Effects.AddEffectInstance(typeof(KnockBackEffect), new KnockBackEffect(_player.Effects, 20));

        _player.Effects.AddEffect(typeof(MagicDamageEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {

    }
}
