/*
 * Defines the priest class. SetupStats gives six backpack slots, adds 3 to both the health bonus
 * and maximum health, sets potion power to 60 and adds the three priest effects.
 * CalcSpecificDamageBonus doubles damage against undead targets. SetupHandlers registers a
 * ClassPriestHandler, whose constructor subscribes it to no event type.
 */
using UnityEngine;

public class ClassPriest : PlayerClass
{
    public ClassPriest() :
        base(TextManager.getTextManager().GetText("ClassName_Priest"), TextManager.getTextManager().GetText("ClassDesc_Priest"), TextManager.getTextManager().GetText("ClassDesc2_Priest"), "textures/HeroBase", 3)
    {
        portraitName = "Priest";

        buildingName = "Church01";

        this.classTraits.Add(typeof(PriestGoodHealthEffect));
        this.classTraits.Add(typeof(PriestGoodDrinkEffect));
        this.classTraits.Add(typeof(PriestGoodGollyEffect));

        buildingSpriteNum = 54288;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        _player.HealthBonus += 3;
        // Both the bonus and the cap get the same +3, and current Health is left as it was.
        _player.HealthMax += 3;

        //The class states "Healing Potion recovery 20% more effectice". 2 HP isn't a 20% increase,
        //so I'm rounding up to 60% more effective.
        _player.HealthPotionPower = 60;

        _player.Effects.AddEffect(typeof(PriestGoodHealthEffect));

        _player.Effects.AddEffect(typeof(PriestGoodDrinkEffect));

        _player.Effects.AddEffect(typeof(PriestGoodGollyEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassPriestHandler());
    }

    /// <summary>
    /// Returns a percentage bonus for one attack: 100 when the enemy carries UndeadEffect, and 0
    /// otherwise. The player and the attack info play no part in the result.
    /// </summary>
    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        //Deals 100% more damage against the undead.
        if (_enemy.Effects.CheckEffect(typeof(UndeadEffect)))
        {
            return 100.0f;
        }
        return 0.0f;
    }
}

public class ClassPriestHandler : GameEventHandler
{

    /// <summary>
    /// The constructor adds nothing to typeList, so this registered handler receives no events.
    /// </summary>
    public ClassPriestHandler() :
        base(15)
	{
    }
}
