/*
 * Defines the Berserker player class and its event handler. The constructor fills in localized
 * name and description text, art names and three trait types. SetupStats then gives the new player
 * six potion slots, a damage boost, a mana cost modifier, the three trait effects and magic
 * resistance. SetupHandlers registers the handler, and CalcSpecificDamageBonus adds a bonus only
 * against higher-level enemies.
 */
using UnityEngine;
using Ionic.Zlib;


public class ClassBerserker : PlayerClass
{
    public ClassBerserker()
        :
        base(TextManager.getTextManager().GetText("ClassName_Berserker"), 
        TextManager.getTextManager().GetText("ClassDesc_Berserker"), 
        TextManager.getTextManager().GetText("ClassDesc2_Berserker"),
        "textures/HeroBase", 4)
    {
        portraitName = "Berserker";
        buildingName = "AdventurersGuild02";
        classTraits.Add(typeof(BeserkerBloodlustEffect));
        classTraits.Add(typeof(BeserkerMageslayEffect));
        classTraits.Add(typeof(BerserkerSpellkillEffect));
        buildingSpriteNum = 54283;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));

        // Added to, not assigned, so any bonus set earlier stays and this puts 20 points on top.
        _player.BonusDamagePercentage += 20;
        _player.ManaCostModifier = 2;
        
        _player.Effects.AddEffect(typeof(BeserkerBloodlustEffect));
        _player.Effects.AddEffect(typeof(BeserkerMageslayEffect));
        _player.Effects.AddEffect(typeof(BerserkerSpellkillEffect));
        // The second value passed in is read from GameManager.player, not from _player.
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), 
            new MagicResistEffect(_player.Effects, 50, GameManager.player.MaxResistance));

    }

    //Run new game event code
    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassBerserkerHandler());
    }

    /// <summary>
    /// Returns 20 when the enemy outranks the player and 0 otherwise. A level-5 enemy against a
    /// level-4 player gives 20, and a level-4 enemy gives 0.
    /// </summary>
    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        if (_enemy.Level > _player.Level)
        {
            return 20;
        }
        else
            return 0;
    }
}


public class ClassBerserkerHandler : GameEventHandler
{
    public ClassBerserkerHandler() : base(15)
    {
        
    }
}
