/*
 * Defines the sorcerer class and its event handler. SetupStats gives six backpack slots, 5 more
 * maximum mana with the pool refilled to match, and the three sorcerer effects.
 * ClassSorcererHandler turns each successful mana spend into a heal. It also answers enemy melee
 * hits with spell damage scaled by player level. The simulated variant of that answer feeds the
 * combat forecast instead of the live queue.
 */
using UnityEngine;

public class ClassSorcerer : PlayerClass
{
    public ClassSorcerer() :
        base(TextManager.getTextManager().GetText("ClassName_Sorcerer"), TextManager.getTextManager().GetText("ClassDesc_Sorcerer"), TextManager.getTextManager().GetText("ClassDesc2_Sorcerer"), "textures/HeroWizard", 6)
    {
        portraitName = "Sorcerer";

        buildingName = "WizardsTower02";

        this.classTraits.Add(typeof(SorcererEssenseTransitEffect));
        this.classTraits.Add(typeof(SorcererArcaneKnowledgeEffect));
        this.classTraits.Add(typeof(SorcererManaShieldEffect));

        buildingSpriteNum = 54286;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        _player.ManaMax += 5;
        //Because your maximum mana is 5 higher, the current pool would otherwise be 5 lower.
        //We need to set your Mana (current pool), but not touch the Mana Regeneration.
        _player.Mana = _player.ManaMax;

        _player.Effects.AddEffect(typeof(SorcererEssenseTransitEffect));

        _player.Effects.AddEffect(typeof(SorcererArcaneKnowledgeEffect));

        _player.Effects.AddEffect(typeof(SorcererManaShieldEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassSorcererHandler());
    }
}

public class ClassSorcererHandler : GameEventHandler
{
    public ClassSorcererHandler() :
        base(15)
    {
        // The mana spend is handled only in real play, while enemy melee damage is also listed for
        // simulated processing, to match the ProcessSimulatedGameEvent overload below.
        typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));

        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // The heal is twice the mana spent: spending 4 mana queues an 8-point heal. Nothing is
        // queued when health is already full.
        int healAmount = _event.manaCost * 2;

        if (_event.player.Health < _event.player.HealthMax)
        {
            EventManager.AddEvent(new PlayerHealthEvent(_event.player, healAmount));
        }
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        int finalDamage = _event.player.Level;

        // The damage is the player's level, reduced by the enemy's magic resistance percentage and
        // floored. At level 5 against 30 resistance, floor(5 × 0.7) gives 3; at 100 resistance it
        // gives 0.
        finalDamage = (int)Mathf.Floor(_event.player.Level * (1 - (_event.attackInfo.enemyMagicResist / 100.0f)));

        // Only hits that actually deal damage trigger the return damage, and it is queued as a
        // spell damage event rather than applied here.
        if (_event.dealsDamage)
        {
            EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, _event.enemy, finalDamage, false, _event.attackInfo));
        }
    }

    /// <summary>
    /// This mirrors the real handler with the same formula, so forecasts match play. It adds the
    /// damage to playerOutOfOrderDamage and queues a simulated event rather than a real one.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        int finalDamage = _event.player.Level;

        finalDamage = (int)Mathf.Floor(_event.player.Level * (1 - (_event.attackInfo.enemyMagicResist / 100.0f)));

        if (_event.dealsDamage)
        {
            _event.attackInfo.playerOutOfOrderDamage += finalDamage;
            EventManager.AddSimulatedEvent(new PlayerDealSpellDamageEvent(_event.player, _event.enemy, finalDamage, false, _event.attackInfo));
        }
    }
}
