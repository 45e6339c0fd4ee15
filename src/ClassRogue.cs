/*
 * Defines the rogue class. SetupStats gives six backpack slots and the three rogue effects, a
 * dodge effect valued 20 and a first-strike effect. It also trades 5 maximum health for 40 more
 * bonus damage percentage. SetupHandlers registers a ClassRogueHandler, whose constructor lists no
 * event types.
 */
using UnityEngine;

public class ClassRogue : PlayerClass
{
    public ClassRogue():
        base(TextManager.getTextManager().GetText("ClassName_Rogue"), TextManager.getTextManager().GetText("ClassDesc_Rogue"), TextManager.getTextManager().GetText("ClassDesc2_Rogue"), "textures/HeroBase", 5)
    {
        portraitName = "Rogue";

        buildingName = "ThiefDen02";

        this.classTraits.Add(typeof(RogueDangerousEffect));
        this.classTraits.Add(typeof(RogueDexterousEffect));
        this.classTraits.Add(typeof(RogueEvasiveEffect));

        buildingSpriteNum = 54280;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        _player.Effects.AddEffect(typeof(RogueDangerousEffect));

        _player.Effects.AddEffect(typeof(RogueDexterousEffect));

        _player.Effects.AddEffect(typeof(RogueEvasiveEffect));
        // The dodge effect is built directly so that its value, 20, can be passed to it.
        _player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(_player.Effects, 20));

        _player.HealthBonus -= 5;
        _player.HealthMax -= 5;

        // This must run after the cap is lowered by 5, so that current health is refilled to the
        // new maximum; run earlier, it would leave Health above the cap.
        _player.Health = _player.HealthMax;

        // This is a relative change: 40 is added to whatever bonus percentage the player already
        // has.
        _player.BonusDamagePercentage += 40;

        _player.Effects.AddEffect(typeof(FirstStrikeEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassRogueHandler());
    }
}

public class ClassRogueHandler : GameEventHandler
{

    /// <summary>
    /// No event types are added, so this handler subscribes to nothing.
    /// </summary>
    public ClassRogueHandler() :
        base(15)
	{
    }
}
