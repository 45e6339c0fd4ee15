/*
 * Defines the monk class and its level-up handler. SetupStats gives six backpack slots, caps
 * resistance at 75, lowers the damage percentage, fixes base damage at 3, sets health regeneration
 * and adds the three monk effects plus a 50-point physical resist. SetupHandlers registers
 * ClassMonkHandler, which lowers base damage again at every level-up.
 */
using UnityEngine;

public class ClassMonk : PlayerClass
{
    public ClassMonk():
        base(TextManager.getTextManager().GetText("ClassName_Monk"), TextManager.getTextManager().GetText("ClassDesc_Monk"), TextManager.getTextManager().GetText("ClassDesc2_Monk"), "textures/HeroBase", 7)
    {
        portraitName = "Monk";

        buildingName = "Church02";

        this.classTraits.Add(typeof(MonkHandToHandEffect));
        this.classTraits.Add(typeof(MonkDisciplineEffect));
        this.classTraits.Add(typeof(MonkDiamondBodyEffect));

        buildingSpriteNum = 54289;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        // This is set before the resist effect below is built, because that effect is given
        // MaxResistance read from GameManager.player; the 75 reaches it only when that is the same
        // object as _player.
        _player.MaxResistance = 75;

        //Well I have to set the bonus damage percentage to negative 20 percent.
        _player.BonusDamagePercentage -= 20;

        // BaseDamage is assigned outright, while the percentage above is adjusted from its current
        // value; ClassMonkHandler then takes 2 off this base at each level-up.
        _player.BaseDamage = 3;

        _player.HealthRegen = 2f;

        _player.Effects.AddEffect(typeof(MonkHandToHandEffect));

        _player.Effects.AddEffect(typeof(MonkDisciplineEffect));

        _player.Effects.AddEffect(typeof(MonkDiamondBodyEffect));
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 50.0f, GameManager.player.MaxResistance));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassMonkHandler());
    }
}

public class ClassMonkHandler : GameEventHandler
{
    public ClassMonkHandler() :
        base(15)
    {
        this.typeList.Add(typeof(LevelUpEvent));
    }

    /// <summary>
    /// This is the only event type this handler registers. Each level-up subtracts 2, so a base of
    /// 3 with no other change becomes 1 after one level-up.
    /// </summary>
    public void ProcessGameEvent(LevelUpEvent _event)
    {
        _event.player.BaseDamage -= 2;
    }
}
