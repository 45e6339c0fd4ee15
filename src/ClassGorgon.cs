/*
 * Defines the Gorgon player class. The constructor sets localized text, appends a formatted race
 * description, sets its own sprite number and lists four trait types. SetupStats gives six potion
 * slots, sets bonus damage to -50, and adds the three trait effects. It also adds death gaze and
 * poison-stack strike effects, physical resistance and death gaze immunity, and gives a wall blast
 * glyph. SetupHandlers registers the Gorgon attack handler.
 */
using UnityEngine;
using System;

public class ClassGorgon : PlayerClass
{
    public ClassGorgon()
        :
        base(TextManager.getTextManager().GetText("ClassName_Gorgon"),
            TextManager.getTextManager().GetText("ClassDesc_Gorgon"),
            TextManager.getTextManager().GetText("ClassDesc2_Gorgon"),
            "textures/HeroBase", 12)
    {
        portraitName = "Gorgon";
        buildingName = "Alchemist02";
        description = description + "\n\n" +
            String.Format(TextManager.getTextManager().GetText("RaceDesc_Gorgon"), 100);
        spriteNumber = 22542;
        classTraits.Add(typeof(GorgonConvertEffect));
        classTraits.Add(typeof(GorgonAzureBodyEffect));
        classTraits.Add(typeof(GorgonSapphireLocksEffect));
        classTraits.Add(typeof(GorgonAmethystStareEffect));
        buildingSpriteNum = 54292;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));

        // Assigned, not added, so any bonus damage the player already had is replaced with -50.
        _player.BonusDamagePercentage = -50;
        _player.Effects.AddEffect(typeof(GorgonAzureBodyEffect));
        _player.Effects.AddEffect(typeof(GorgonSapphireLocksEffect));
        _player.Effects.AddEffect(typeof(GorgonAmethystStareEffect));
        _player.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect_player), new DeathGazeStrikeEffect_player(_player.Effects, 10));
        _player.Effects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(_player.Effects, 5));
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 25, _player.MaxResistance));
        _player.Effects.AddEffect(typeof(ImmuneDeathGazeEffect_player));
        _player.Inventory.AddItem(new WallBlastGlyph());
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new GorgonAttackHandler());
    }
}
