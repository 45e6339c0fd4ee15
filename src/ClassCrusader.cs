/*
 * Defines the Crusader player class and the handler behind its momentum, one-time immunity and
 * altar traits. SetupStats adds six potion slots, the three trait effects and three immunity
 * effects. The handler keeps a momentum value that grows by 15 on each experience-giving kill and
 * halves on each hit dealt or level-up. Every change swaps the player's momentum effect and
 * records the net difference in holdPercentage. A CrusaderMomentumEvent queued at the end of the
 * event queue then moves that difference into the player's bonus damage and zeroes it. During
 * dungeon generation the handler also adds one altar for a god that has none yet.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ClassCrusader : PlayerClass
{
    public ClassCrusader()
        :
        base(TextManager.getTextManager().GetText("ClassName_Crusader"),
        TextManager.getTextManager().GetText("ClassDesc_Crusader"),
        TextManager.getTextManager().GetText("ClassDesc2_Crusader"), 
        "textures/HeroBase", 14)
    {
        portraitName = "Crusader";
        buildingName = "ExplorerGuild";
        classTraits.Add(typeof(CrusaderScarsEffect));
        classTraits.Add(typeof(CrusaderMomentumEffect));
        classTraits.Add(typeof(CrusaderMartyrEffect));
        buildingSpriteNum = 54291;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.potion));

        _player.Effects.AddEffect(typeof(CrusaderScarsEffect));
        _player.Effects.AddEffect(typeof(CrusaderMomentumEffect));
        _player.Effects.AddEffect(typeof(CrusaderMartyrEffect));
        _player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
        _player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
        _player.Effects.AddEffect(typeof(ImmuneCurseEffect_player));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassCrusaderHandler());
    }
}

public class ClassCrusaderHandler : GameEventHandler
{
    /// <summary>
    /// Current momentum in bonus-damage percentage points, mirrored by the CrusaderMomentumEffect
    /// instance.
    /// </summary>
    protected int momentumBonus;
    /// <summary>
    /// Momentum before the latest change, which kills and level-ups build from.
    /// </summary>
    protected int prevBonus;
    /// <summary>
    /// Bonus damage change not yet applied. CrusaderMomentumEvent adds it to BonusDamagePercentage
    /// and resets it.
    /// </summary>
    protected int holdPercentage;
    /// <summary>
    /// Copies used only by the simulated melee path, so previews leave the real momentum untouched.
    /// </summary>
    protected int simMomentumBonus;
    protected int simPrevBonus;
    /// <summary>
    /// Shared by all four ailment handlers. Only the first poison, mana burn, weaken or corrosion
    /// in this handler's life grants an immunity.
    /// </summary>
    protected bool immunityTriggered;
    /// <summary>
    /// Starts false, so the first ailment of the run below grants its one-shot immunity.
    /// </summary>
    public ClassCrusaderHandler() : base(15)
    {
        immunityTriggered = false;
        momentumBonus = 0;
        holdPercentage = 0;
        typeList.Add(typeof(ItemGenerationEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(PlayerPoisonedEvent));
        typeList.Add(typeof(PlayerManaBurnedEvent));
        typeList.Add(typeof(PlayerWeakenEvent));
        typeList.Add(typeof(PlayerCorrosionEvent));
        typeList.Add(typeof(CrusaderMomentumEvent));
        simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    public void ProcessGameEvent(PlayerPoisonedEvent _event)
    {
        if (!immunityTriggered)
        {
            // Poison and mana burn also queue a cure for the ailment just applied, while weaken
            // and corrosion only add the immunity.
            EventManager.AddEvent(new PlayerPoisonCureEvent(_event.player, CureTypeEnum.Unknown));
            _event.player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(PlayerManaBurnedEvent _event)
    {
        if (!immunityTriggered)
        {
            EventManager.AddEvent(new PlayerManaBurnCureEvent(_event.player));
            _event.player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(PlayerWeakenEvent _event)
    {
        if (!immunityTriggered)
        {
            _event.player.Effects.AddEffect(typeof(ImmuneWeakenEffect));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(PlayerCorrosionEvent _event)
    {
        if (!immunityTriggered)
        {
            _event.player.Effects.AddEffect(typeof(ImmuneCorrosionEffect));
            immunityTriggered = true;
        }
    }

    public void ProcessGameEvent(CrusaderMomentumEvent _event)
    {
        // The first momentum event to run applies the whole accumulated hold. Any later ones in
        // the same pass find it at 0 and add nothing.
        GameManager.player.BonusDamagePercentage += holdPercentage;
        holdPercentage = 0;
    }

    public void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // An experience-giving kill adds 15 to the previous momentum, so from 15 a kill makes
            // 30. Removing the old 15 and adding 30 leaves a hold of +15, so bonus damage rises by
            // 15.
            momentumBonus = prevBonus + 15;

            //Get rid of existing effect first
            if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
            {
                int prevMomentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;
                if (prevMomentum > 0)
                {
                    // Subtracting the old value before adding the new one makes the hold the net
                    // change. Bonus damage therefore tracks momentum instead of stacking every
                    // value.
                    holdPercentage = holdPercentage - prevMomentum;
                    _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect),
                        new CrusaderMomentumEffect(_event.player.Effects, prevMomentum));
                }
            }

            holdPercentage = holdPercentage + momentumBonus;

            EventManager.AddEventAtEndOfQueue(new CrusaderMomentumEvent());

            _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect),
                new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

            prevBonus = momentumBonus;
        }

        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // A kill without experience keeps momentum at the previous value and only reapplies
            // the effect. When the effect already carries that value, the net hold is 0.
            momentumBonus = prevBonus;

            if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
            {
                int prevMomentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;
                if (prevMomentum > 0)
                {
                    holdPercentage = holdPercentage - prevMomentum;
                    _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect),
                        new CrusaderMomentumEffect(_event.player.Effects, prevMomentum));
                }
            }

            holdPercentage = holdPercentage + momentumBonus;

            EventManager.AddEventAtEndOfQueue(new CrusaderMomentumEvent());

            _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect),
                new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

            prevBonus = momentumBonus;
        }
    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        // Level-up halves the previous momentum with integer division, so 15 becomes 7.
        momentumBonus = prevBonus / 2;

        //Get rid of existing effect first
        if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
            int prevMomentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;
            if (prevMomentum > 0)
            {
                holdPercentage = holdPercentage - prevMomentum;
                _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect),
                    new CrusaderMomentumEffect(_event.player.Effects, prevMomentum));
            }
        }

        holdPercentage = holdPercentage + momentumBonus;

        EventManager.AddEventAtEndOfQueue(new CrusaderMomentumEvent());

        _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), 
            new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));

        prevBonus = momentumBonus;
    }

    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // A hit halves current momentum: at 30 the effect drops to 15, the hold is -15, and bonus
        // damage falls by 15. prevBonus keeps the pre-hit value.
        prevBonus = momentumBonus;
        momentumBonus = prevBonus / 2;

        //Get rid of existing effect first
        if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
            int prevMomentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;
            if (prevMomentum > 0)
            {
                holdPercentage = holdPercentage - prevMomentum;
                _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect),
                    new CrusaderMomentumEffect(_event.player.Effects, prevMomentum));
            }
        }

        holdPercentage = holdPercentage + momentumBonus;

        EventManager.AddEventAtEndOfQueue(new CrusaderMomentumEvent());

        _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), 
            new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));
    }

    /// <summary>
    /// Spell damage decays momentum the same way melee damage does.
    /// </summary>
    public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        prevBonus = momentumBonus;
        momentumBonus = prevBonus / 2;

        //Get rid of existing effect first
        if (_event.player.Effects.CheckEffect(typeof(CrusaderMomentumEffect)))
        {
            int prevMomentum = ((CrusaderMomentumEffect)_event.player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect))).momentum;
            if (prevMomentum > 0)
            {
                holdPercentage = holdPercentage - prevMomentum;
                _event.player.Effects.RemoveEffectInstance(typeof(CrusaderMomentumEffect),
                    new CrusaderMomentumEffect(_event.player.Effects, prevMomentum));
            }
        }

        holdPercentage = holdPercentage + momentumBonus;

        EventManager.AddEventAtEndOfQueue(new CrusaderMomentumEvent());

        _event.player.Effects.AddEffectInstance(typeof(CrusaderMomentumEffect), 
            new CrusaderMomentumEffect(_event.player.Effects, momentumBonus));
    }

    public void ProcessGameEvent(ItemGenerationEvent _event)
    {
        DungeonBuilderBase builder = _event.parentBuilder;

        // Only the root builder adds an altar, so nested builders add none.
        if (builder.IsRoot)
        {
            int altarCount = 0;
            // Starts from every god the builder knows and removes each one that already has an
            // altar event, leaving the gods without one.
            List<Type> typeList = new List<Type>(builder.GodTypeList);
            foreach (SpawnPickupEventBase newEvent in builder.ItemList)
            {
                if (newEvent.GetType() == typeof(AltarSpawnEvent))
                {
                    altarCount++;
                    AltarSpawnEvent aEvent = (AltarSpawnEvent)newEvent;
                    typeList.Remove(aEvent.god.GetType());
                }
            }

            // If every god already has an altar, nothing is added.
            if (typeList.Count > 0)
            {
                builder.AddMultipleItemEvents(1, typeof(AltarSpawnEvent), new object[] { new Chooser(typeList.ToArray(), false) });
            }
        }
    }

    public void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // The first attack of a simulated sequence copies the live values, and later attacks keep
        // halving the copies.
        if (_event.attackInfo.attackCount == 0)
        {
            simMomentumBonus = momentumBonus;
            simPrevBonus = prevBonus;
        }
        simPrevBonus = simMomentumBonus;
        simMomentumBonus = simPrevBonus / 2;
        // Adds the momentum drop for this attack, which is negative. From 30, the first simulated
        // hit adds -15 and a second adds -8.
        _event.attackInfo.playerBonusDamageMod += (simMomentumBonus - simPrevBonus);
    }
}
