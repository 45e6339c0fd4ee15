/*
 * Drives the god Jehora Jeheyu's mood. Kills, glyph casts, enemy reveals, dodges and item
 * conversions all call RollPiety, which compares a 1 to 15 roll with a happiness threshold and
 * either grants piety or inflicts a punishment. Per-type counters make the punishment choice
 * favour the least-used kinds. Rolls and punishment kinds can be scripted through RollPrediction
 * and PunishNum, which JehoraPuzzleHandler fills for the puzzle dungeons. The same handler carries
 * out the god's boons and the worship reward, and stops rolling once the player has really died.
 */
using System.Collections.Generic;
using UnityEngine;
public class JehoraJeheyuHandler : BaseGodHandler
{
    /// <summary>
    /// Roll threshold: a roll at or below it pleases the god. It falls by one per pleased roll,
    /// down to 5, and rises by two per angry roll, up to 14. So at 14 only a roll of 15 angers (1
    /// in 15), and at 5 rolls of 6 to 15 do (10 in 15).
    /// </summary>
    private int happiness = 14;
    /// <summary>
    /// Health loss and mana burn start at 1, so on the first pass of a roll poison, curse, weakness
    /// and corrosion must each have been picked once before either of those can come up.
    /// </summary>
    private int healthReroll = 1;
    /// <summary>
    /// Counts how often each punishment has been chosen. A kind can only fire while its count is at
    /// most the loop's maxValue, which starts at the lowest count.
    /// </summary>
    private int poisonReroll;
    private int curseReroll;
    private int weakenReroll;
    private int corrodeReroll;
    private int burnReroll = 1;
    /// <summary>
    /// Set by a real player death; RollPiety then returns at once and also skips the codex entries.
    /// </summary>
    private bool isDead;
    /// <summary>
    /// Scripted piety rolls, consumed front-first, one per RollPiety call, before the code falls
    /// back to random rolls.
    /// </summary>
    List<int> rollPrediction;
    /// <summary>
    /// Scripted punishment indices, one consumed per pass of the punishment loop while any remain;
    /// using one also resets every reroll counter.
    /// </summary>
    List<int> punishNum;
    /// <summary>
    /// Registers every event type this handler answers; RollPiety raises the three Jehora
    /// punishment events itself, and they are handled below.
    /// </summary>
    public JehoraJeheyuHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(JehoraHealthEvent));
        typeList.Add(typeof(JehoraWeakenEvent));
        typeList.Add(typeof(JehoraCorrodeEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(MightGlyphCastEvent));
        typeList.Add(typeof(SummonGlyphCastEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(FirstStrikeGlyphCastEvent));
        typeList.Add(typeof(PoisonGlyphCastEvent));
        typeList.Add(typeof(DeathProtectionGlyphCastEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PlayerDodgeEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(PlayerDeathEvent));
        typeList.Add(typeof(BoonPetitionEvent));
        typeList.Add(typeof(BoonLastChanceEvent));
        typeList.Add(typeof(BoonMadnessEvent));
        typeList.Add(typeof(BoonHealthBoostEvent));
        typeList.Add(typeof(BoonManaBoostEvent));
        typeList.Add(typeof(BoonChaosEvent));
        typeList.Add(typeof(OnWorshipEvent));
        this.rollPrediction = new List<int>();
        this.punishNum = new List<int>();
    }
    /// <summary>
    /// Exposed so JehoraPuzzleHandler can append scripted rolls; assigning replaces the whole
    /// queue.
    /// </summary>
    public List<int> RollPrediction
    {
        get{return this.rollPrediction;}
        set{this.rollPrediction=value;}
    }
    public List<int> PunishNum
    {
        get{return this.punishNum;}
        set{this.punishNum=value;}
    }
    /// <summary>
    /// Example: with happiness 14, a roll of 15 angers the god, happiness stays at 14 (16 is
    /// capped) and a punishment is chosen unless a petition boon effect is active. A roll of 9
    /// pleases it, drops happiness to 13 and gains 2 to 4 piety.
    /// </summary>
    private void RollPiety()
    {
        if (this.isDead)
        {
            return;
        }
        // Integer Range excludes its upper bound, so this gives 1 to 15.
        int pietyRoll = UnityEngine.Random.Range(0, 15) + 1;
        bool doingPrediction = false;
        if (this.rollPrediction.Count > 0)
        {
            // A scripted roll also pins the piety gain to 3 below.
            pietyRoll = this.rollPrediction[0];
            this.rollPrediction.RemoveAt(0);
            doingPrediction = true;
        }
        if (pietyRoll <= this.happiness)
        {
            this.happiness--;
            if (this.happiness < 5)
            {
                this.happiness = 5;
            }
            // Gives 2 to 4 inclusive.
            int increment = UnityEngine.Random.Range(2, 5);
            if (doingPrediction)
            {
                increment = 3;
            }
            this.LogPietyEffect(new JehoraHappinessPiety(increment));
        }
        else
        {
            this.happiness += 2;
            if (this.happiness > 14)
            {
                this.happiness = 14;
            }
            // An active petition boon suppresses the punishment, but happiness has already risen.
            if (!GameManager.player.Effects.CheckEffect(typeof(PetitionBoonEffect)))
            {
                bool doPunish = false;
                int maxValue = 0;
                // Each pass draws an index from 0 to 10 and fires the matching kind only if its
                // counter is at most maxValue. A miss raises maxValue by one, so once maxValue
                // reaches the highest counter any draw fires and the loop ends.
                while (!doPunish)
                {
                    // Index weights: 0 poison, 1 mana burn and 2 health loss (1 in 11 each); 3 to
                    // 5 weaken and 6 to 8 corrode (3 in 11 each); 9 to 10 curse (2 in 11).
                    int prediction = UnityEngine.Random.Range(0, 11);
                    if (this.punishNum.Count > 0)
                    {
                        // Resetting the counters and setting maxValue to 1 makes every kind
                        // eligible, so a scripted index always fires on this first pass.
                        prediction = this.punishNum[0];
                        this.punishNum.RemoveAt(0);
                        this.poisonReroll = 0;
                        this.healthReroll = 1;
                        this.burnReroll = 1;
                        this.curseReroll = 0;
                        this.weakenReroll = 0;
                        this.corrodeReroll = 0;
                        maxValue = Mathf.Max(this.healthReroll, this.burnReroll);
                    }
                    // Example with the starting counters (health and burn at 1, the rest at 0):
                    // maxValue is 0, so a draw of 2 misses. maxValue then becomes 1, and the next
                    // draw can pick any kind.
                    maxValue = Mathf.Max(maxValue, Mathf.Min(new int[]
                    {
                        this.poisonReroll,
                        this.healthReroll,
                        this.burnReroll,
                        this.curseReroll,
                        this.weakenReroll,
                        this.corrodeReroll
                    }));
                    // The counter and the log still advance when the player is already poisoned or
                    // immune; only the poison attempt is skipped. Mana burn below works the same
                    // way.
                    if (prediction == 0 && maxValue >= this.poisonReroll)
                    {
                        this.poisonReroll++;
                        if (!GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect))
                            && !GameManager.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_player)))
                        {
                            EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
                        }
                        doPunish = true;
                        this.LogPietyEffect(new JehoraPoisonPiety());
                    }
                    if (prediction == 1 && maxValue >= this.burnReroll)
                    {
                        this.burnReroll++;
                        if (!GameManager.player.Effects.CheckEffect(typeof(ManaBurnEffect))
                            && !GameManager.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player)))
                        {
                            EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
                        }
                        doPunish = true;
                        this.LogPietyEffect(new JehoraManaBurnPiety());
                    }
                    if (prediction == 2 && maxValue >= this.healthReroll)
                    {
                        this.healthReroll++;
                        EventManager.AddEvent(new JehoraHealthEvent());
                        doPunish = true;
                        this.LogPietyEffect(new JehoraHealthLossPiety());
                    }
                    if (prediction >= 3 && prediction <= 5 && maxValue >= this.weakenReroll)
                    {
                        this.weakenReroll++;
                        EventManager.AddEvent(new JehoraWeakenEvent());
                        doPunish = true;
                        this.LogPietyEffect(new JehoraWeakenPiety());
                    }
                    if (prediction >= 6 && prediction <= 8 && maxValue >= this.corrodeReroll)
                    {
                        this.corrodeReroll++;
                        EventManager.AddEvent(new JehoraCorrodeEvent());
                        doPunish = true;
                        this.LogPietyEffect(new JehoraCorrodePiety());
                    }
                    if (prediction >= 9 && prediction <= 10 && maxValue >= this.curseReroll)
                    {
                        this.curseReroll++;
                        EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
                        doPunish = true;
                        this.LogPietyEffect(new JehoraCursePiety());
                    }
                    maxValue++;
                }
            }
        }
        // Both codex entries are queued on every roll, pleased or angry.
        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_JehoraJeheyu"));
        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_JehoraJeheyu"));
    }
    public virtual void ProcessGameEvent(JehoraHealthEvent _event)
    {
        // Health is zeroed, then one point is added back through AddHealth.
        GameManager.player.Health = 0;
        GameManager.player.AddHealth(1, false);
    }
    public virtual void ProcessGameEvent(JehoraWeakenEvent _event)
    {
        EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
    }
    public virtual void ProcessGameEvent(JehoraCorrodeEvent _event)
    {
        EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Kills of enemies flagged with NoExperienceEffect do not roll.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            this.RollPiety();
        }
    }
    public virtual void ProcessGameEvent(MightGlyphCastEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(FirstStrikeGlyphCastEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(SummonGlyphCastEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Only reveals that uncover an enemy not derived from PlantBase roll; empty cells and
        // plants are ignored.
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos) 
        && !_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType().IsSubclassOf(typeof(PlantBase)))
        {
            this.RollPiety();
        }
    }
    public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        this.RollPiety();
    }
    public virtual void ProcessGameEvent(PlayerDeathEvent _event)
    {
        // Deaths where playerActuallyDied is false leave rolling active.
        if (_event.playerActuallyDied)
        {
            this.isDead = true;
        }
    }
    public virtual void ProcessGameEvent(BoonPetitionEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        // RollPiety checks this effect to skip punishments.
        GameManager.player.Effects.AddEffect(typeof(PetitionBoonEffect));
        this.LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52286, _event.boonName));
    }
    public virtual void ProcessGameEvent(BoonLastChanceEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        // Gives 0 to 99, so the success chance equals current piety in percent. For example, piety
        // 40 succeeds on 0 to 39, and piety of 100 or more always succeeds.
        int chance = UnityEngine.Random.Range(0, 100);
        if (chance < GameManager.player.Piety)
        {
            EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player));
        }
        else
        {
            god.AddSpokenMessage(TextManager.getTextManager().GetText("GodFail_JehoraJeheyu"));
        }
        // The cost is the player's whole current piety, whether or not the regeneration happened.
        this.LogPietyEffect(new BoonCostPietyEffect(-GameManager.player.Piety, 52287, _event.boonName));
    }
    public virtual void ProcessGameEvent(BoonMadnessEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        GameManager.player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, 10));
        this.LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost));
    }
    public virtual void ProcessGameEvent(BoonHealthBoostEvent _event)
    {
        // Without a health potion nothing happens: the boon is not marked used and no piety cost
        // is logged.
        if (GameManager.player.Inventory.HasItemType(typeof(HealthPotionItem)))
        {
            _event.god.SetBoonUsed(_event);
            InventoryItem itemByType = GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem));
            // One charge is spent; a potion with one charge or fewer is removed instead.
            if (itemByType.Charges > 1)
            {
                itemByType.Charges--;
            }
            else
            {
                EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem))));
            }
            GameManager.player.HealthMax += 20;
            this.LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52322, _event.boonName));
        }
    }
    public virtual void ProcessGameEvent(BoonManaBoostEvent _event)
    {
        // Same flow as the health boost, but it spends a mana potion for 3 extra maximum mana.
        if (GameManager.player.Inventory.HasItemType(typeof(ManaPotionItem)))
        {
            _event.god.SetBoonUsed(_event);
            InventoryItem itemByType = GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem));
            if (itemByType.Charges > 1)
            {
                itemByType.Charges--;
            }
            else
            {
                EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem))));
            }
            GameManager.player.ManaMax += 3;
            this.LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52323, _event.boonName));
        }
    }
    public virtual void ProcessGameEvent(BoonChaosEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        GameManager.player.Effects.AddEffect(typeof(ChaosBoonEffect));
        // Below level 10 the player gains a level and experience resets to 0. At level 10 or
        // above, they get exactly the experience still missing to the next level.
        if (GameManager.player.Level < 10)
        {
            EventManager.AddEvent(new LevelUpEvent(GameManager.player, GameManager.player.Level + 1, 0));
            GameManager.player.Experience = 0;
        }
        else
        {
            EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, (GameManager.player.ExpNextLevel - GameManager.player.Experience)));
        }
        if (GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            EventManager.AddEvent(new PlayerPoisonCureEvent(GameManager.player, CureTypeEnum.God));
        }
        EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));
        // Removes one instance per pass until no corroded or weakened effect remains.
        while (GameManager.player.Effects.CheckEffect(typeof(CorrodedEffect))) 
        {
            GameManager.player.Effects.RemoveEffect(typeof(CorrodedEffect));
        }
        while (GameManager.player.Effects.CheckEffect(typeof(WeakenedEffect)))
        {
            GameManager.player.Effects.RemoveEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(GameManager.player.Effects, 1f));
        }
        GameManager.player.AddConversionAmount(100);
        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
        // Strips one physical and one magic resistance instance from every enemy on the current
        // grid.
        for (int i = 0; i < currentGrid.xBlocks; i++)
        {
            for (int j = 0; j < currentGrid.yBlocks; j++)
            {
                if (currentGrid.IsEnemy(i, j))
                {
                    EnemyBase enemy = currentGrid.GetEnemy(i, j);
                    if (enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
                    {
                        enemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(enemy.Effects, 20f, 100));
                    }
                    if (enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
                    {
                        enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 20f, 100));
                    }
                }
            }
        }
        this.LogPietyEffect(new BoonCostPietyEffect(-_event.pietyCost, 52288, _event.boonName));
    }
    public override void ShowConversionMessage(int _pietyCost)
    {
        this.LogPietyEffect(new ConversionPietyEffect(-_pietyCost, 52234));
    }
    public virtual void ProcessGameEvent(OnWorshipEvent _event)
    {
        // Piety is level squared times a factor from 0.7 to 1, floored; for example, level 3 gives
        // 6 to 9.
        int pietyAmount = Mathf.FloorToInt(GameManager.player.Level * GameManager.player.Level * UnityEngine.Random.Range(0.7f, 1f));
        this.LogPietyEffect(new JehoraOnWorshipPiety(pietyAmount));
        SwapGlyph glyph = new SwapGlyph();
        // The spawned swap glyph has zero ConversionValue and Value, and a move onto the player's
        // own cell is queued after it.
        glyph.ConversionValue = 0;
        glyph.Value = 0;
        EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), glyph));
        EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
    }
}
