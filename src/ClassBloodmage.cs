/*
 * Defines the Bloodmage player class and a handler for its blood-pool trait. SetupStats adds six
 * potion slots, a free glyph, the three trait effects and a sanguine effect, cuts maximum mana and
 * sets mana potion power. SetupHandlers registers the class handler and a mana potion handler. The
 * class handler is dispatched item-use and blood-pool events. When the player drinks from a blood
 * pool while holding the power-hungry effect, it grants one mana.
 */
using UnityEngine;
using Ionic.Zlib;

public class ClassBloodmage : PlayerClass
{

    public ClassBloodmage()
        :
        base(TextManager.getTextManager().GetText("ClassName_Bloodmage"), 
        TextManager.getTextManager().GetText("ClassDesc_Bloodmage"),
        TextManager.getTextManager().GetText("ClassDesc2_Bloodmage"),
        "textures/HeroBase", 10)
    {
        portraitName = "Bloodmage";
        buildingName = "WizardsTower03";
        classTraits.Add(typeof(BloodMagePowerHungryEffect));
        classTraits.Add(typeof(BloodMageSanguineEffect));
        classTraits.Add(typeof(BloodMageInsaneEffect));
        buildingSpriteNum = 54287;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));

        _player.Inventory.AddFreeItem(new BloodPowerGlyph());
        _player.Effects.AddEffect(typeof(BloodMagePowerHungryEffect));
        _player.Effects.AddEffect(typeof(BloodMageSanguineEffect));
        _player.Effects.AddEffect(typeof(BloodMageInsaneEffect));
        _player.Effects.AddEffectInstance(typeof(SanguineEffect),
            new SanguineEffect(_player.Effects, 0.20f));
        // Mana is set after the cut so the current value matches the new maximum. A player at 10
        // of 10 ends at 7 of 7.
        _player.ManaMax = _player.ManaMax - 3;
        _player.Mana = _player.ManaMax;
        _player.ManaPotionPower = 20;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassBloodmageHandler());
        EventManager.AddHandler(new BloodmageManaPotionHandler());
    }
}

/// <summary>
/// typeList names the event types this handler is dispatched, and each listed type has a matching
/// ProcessGameEvent overload below.
/// </summary>
public class ClassBloodmageHandler : GameEventHandler
{
    public ClassBloodmageHandler() : base(15)
    {
        typeList.Add(typeof(InventoryTryUseItemEvent));
        typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
        
    }

    //---------------------------------------------------------------------------

    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        if (_event.itemType == typeof(ManaPotionItem))
        {
            
        }
    }

    public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
    {
        // The effect is looked up on the event's player at the time of the drink, so the mana gain
        // stops once that effect is removed.
        if (_event.player.Effects.CheckEffect(typeof(BloodMagePowerHungryEffect)))
        {
            _event.player.AddMana(1);
        }
    }
}
