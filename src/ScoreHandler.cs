/*
 * Keeps the score of one dungeon run by reacting to game events. Each ProcessGameEvent overload
 * updates counters in scoreData, and the accolade list and the gainedBadges and lostBadges flag
 * sets are kept in step through AddAccolade and RemoveAccolade. The constructor registers the
 * handled event types, seeds the starting accolades from the shared infoCarrier's shop count, gods
 * and preparations, and adds a first activity entry at level 1. Boss spawns fill bossList, and
 * killing the last listed boss marks victory. On DungeonExitEvent the score and the computed loot
 * are written to infoCarrier, and a queued EncouragementsShowEvent then picks the end-of-run
 * dialog and the next scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ScoreHandler:GameEventHandler
{
	/// <summary>
	/// Per-run results built up by the handlers below and stored into infoCarrier.ScoreData when
	/// the dungeon is exited.
	/// </summary>
	public ScoreData scoreData;

    /// <summary>
    /// Static, so every instance shares it; each constructor reassigns it, and the exit handler
    /// assigns it again before writing loot and score.
    /// </summary>
    public static InfoCarrier infoCarrier;

    private int poisonCount;
    private int burnCount;
    /// <summary>
    /// Worked out once in the constructor from the preparations, but acted on only at the first
    /// MoveEvent, which pureChecked guards.
    /// </summary>
    private bool pure;
    private bool pureChecked;
    /// <summary>
    /// Turns true at the end of the first counted kill. Kills of enemies with NoExperienceEffect
    /// return early and leave it false, so they don't use up the one chance at Cheeky.
    /// </summary>
    private bool firstKill;
    /// <summary>
    /// Starts true and turns false on any counted kill of an enemy at or below the player's level;
    /// after that Cheeky can no longer be earned.
    /// </summary>
    private bool cheeky;
    private bool godsExist;
    /// <summary>
    /// Once true, the encouragement bubble is skipped. Tutorial dungeons set it before the check,
    /// and every show sets it at the end.
    /// </summary>
    private bool seenEncouragements;
    /// <summary>
    /// Item types already used, so itemsUsed counts each type once however often it is used.
    /// </summary>
    private List<Type> usedItems;

    /// <summary>
    /// Bit flags OR-ed in by AddAccolade and RemoveAccolade; neither method clears a bit in the
    /// other set.
    /// </summary>
    public AccoladesEnum gainedBadges;
    public AccoladesEnum lostBadges;

    public ScoreHandler()
        : base(100)
	{
		scoreData = new ScoreData();
		scoreData.victory = false;
		scoreData.insurance = false;
		scoreData.survival = true;
		scoreData.numSteps = 0;
		scoreData.numAttacks = 0;
        scoreData.numManaSpend = 0;
		scoreData.bossList = new List<Type>();
		scoreData.accolades = new List<AccoladeBase>();

        scoreData.activityList= new List<ActivityListStruct>();
        scoreData.playTime = 0;
        scoreData.totalDamageDealt = 0;
        scoreData.totalDamageTaken = 0;
        scoreData.healthRegen = 0;
        scoreData.healthTiles = 0;
        // These four tile counters start at -9 rather than 0 and RevealEvent only increments them,
        // so after n increments each holds n - 9.
        scoreData.healthTilesWasted = -9;
        scoreData.manaRegen = 0;
        scoreData.manaTiles = 0;
        scoreData.manaTilesWasted = -9;
        scoreData.wastedTiles = -9;
        scoreData.totalTiles = -9;
        scoreData.totalXP = 0;
        scoreData.bonusXP = 0;
        scoreData.conversionPoints = 0;
        scoreData.bossDmgPercent = 0;
        scoreData.numLevelUps = 0;
        scoreData.pietyGained = 0;
        scoreData.goldSpent = 0;
        scoreData.itemsUsed = 0;
        // The activity list opens with a level-up entry of 1, ahead of any kill, item or god
        // entries the handlers append.
        ActivityListStruct startLevel = new ActivityListStruct();
        startLevel.levelUp = 1;
        scoreData.activityList.Add(startLevel);
        usedItems = new List<Type>();

        // Each type added here has a matching ProcessGameEvent overload below.
        typeList.Add(typeof(EnemyReviveEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(ExperienceEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
		typeList.Add(typeof(ConfirmInsuranceEvent));
		typeList.Add(typeof(DungeonDeathExitEvent));
		typeList.Add(typeof(DungeonExitEvent));
		typeList.Add(typeof(PuzzleVictoryEvent));
        typeList.Add(typeof(EncouragementsShowEvent));
		typeList.Add(typeof(QuaffHealthPotionEvent));
		typeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(KnockBackGlyphCastEvent));
		typeList.Add(typeof(RecordPlayerTakeDamageEvent));
		typeList.Add(typeof(PlayerDeathEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(PlayerPietyEvent));
        typeList.Add(typeof(SpendGoldEvent));
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(PotionShopPickupEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(AttackEvent));
		typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(ToggleBloodPowerGlyphEvent));
		typeList.Add(typeof(WorshipGodEvent));
		typeList.Add(typeof(ConvertGodEvent));
        typeList.Add(typeof(PactAcceptEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));

        infoCarrier = InfoCarrier.GetInfoCarrier();

        gainedBadges = AccoladesEnum.None;
        lostBadges = AccoladesEnum.None;

		poisonCount = 0;
		burnCount = 0;
		cheeky = true;

        // These four start as held; later events take them away. Warmonger goes on spending mana
        // or toggling the blood power glyph, Potion on any quaff, NoConversion on converting an
        // item, and Specialist during boss fights.
        scoreData.accolades.Add(new WarmongerAccolade());
        scoreData.accolades.Add(new PotionAccolade());
        scoreData.accolades.Add(new NoConversionAccolade());
        scoreData.accolades.Add(new SpecialistAccolade());

        // NoSpending is only in play when ShopCount is above 1, and Faithless only when the run
        // has at least one god type.
        if (infoCarrier.ShopCount > 1)
        {
            scoreData.accolades.Add(new NoSpendingAccolade());
        }

        if (infoCarrier.GodTypes.Count > 0)
        {
            scoreData.accolades.Add(new FaithlessAccolade());
        }

        // pure stays true only if every preparation slot is a PotionSlot or a ViciousToken and
        // every potion in those PotionSlots is a health or mana potion; any other slot or potion
        // type makes it false.
        pure = true;
        bool hasVicious = false;
        pureChecked = false;

        foreach (BuildingSlot slot in infoCarrier.Preparations)
        {
            // Each ViciousToken adds an accolade instance and sets its flag in gainedBadges, so
            // two tokens give two instances.
            if (slot.GetType() == typeof(ViciousToken))
            {
                scoreData.accolades.Add(new ViciousAccolade());
                AddAccolade(typeof(ViciousAccolade));
                hasVicious = true;
            }
            if (slot.GetType() != typeof(PotionSlot) && slot.GetType() != typeof(ViciousToken))
            {
                pure = false;
            }
            else if (slot.GetType() == typeof(PotionSlot))
            {
                foreach (InventoryItem item in ((PotionSlot)slot).PotionList)
                {
                    if (item.GetType() != typeof(HealthPotionItem) && item.GetType() != typeof(ManaPotionItem))
                    {
                        pure = false;
                    }
                }
            }
        }
        // With no token the accolade is added and at once removed, so RemoveAccolade posts an
        // AccoladeRemovedEvent and sets the Vicious bit in lostBadges.
        if (!hasVicious)
        {
            scoreData.accolades.Add(new ViciousAccolade());
            RemoveAccolade(typeof(ViciousAccolade));
        }

        // Purist is always added here; the first MoveEvent either keeps it, setting its gained
        // flag, or removes it.
        scoreData.accolades.Add(new PuristAccolade());
	}

    /// <summary>
    /// Builds a throwaway instance only to read its FlagEnum and OR it into gainedBadges. The list
    /// is left alone, so callers add their own instance to scoreData.accolades before calling.
    /// </summary>
    public void AddAccolade(Type _type)
    {
        AccoladeBase accolade = (AccoladeBase)InstanceBuilder.Build(_type);
        gainedBadges = gainedBadges | accolade.FlagEnum;
    }

    public void RemoveAccolade(Type _type)
    {
        // Matches are gathered first because removing from a List while a foreach walks it throws
        // InvalidOperationException. Only instances whose exact type equals _type are removed.
        // Each one posts an AccoladeRemovedEvent and sets its bit in lostBadges. With no match
        // nothing happens, so repeat calls for an accolade already gone do nothing.
        List<AccoladeBase> badgeList = new List<AccoladeBase>();
        foreach (AccoladeBase accolade in scoreData.accolades)
        {
            if (accolade.GetType() == _type)
            {
                badgeList.Add(accolade);
            }
        }
        foreach (AccoladeBase accolade in badgeList)
        {
            scoreData.accolades.Remove(accolade);
            EventManager.AddEvent(new AccoladeRemovedEvent(accolade.GetType()));
            lostBadges = lostBadges | accolade.FlagEnum;
        }
    }

	virtual public void ProcessGameEvent(EnemySpawnEvent _event)
	{
        // Only main-dungeon bosses count toward victory, and NagaPrinceBoss01 is left out. A boss
        // type that spawns twice is listed twice, and each kill or revive removes one entry.
        if (_event.parentLevel.IsMainDungeon && _event.enemyType.IsSubclassOf(typeof(EnemyBoss)) && _event.enemyType != typeof(NagaPrinceBoss01))
		{
			scoreData.bossList.Add(_event.enemyType);
		}
	}

	virtual public void ProcessGameEvent(EnemyReviveEvent _event)
	{
		// A revived boss drops one entry of its type from bossList.
		if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)) && scoreData.bossList.Contains(_event.enemy.GetType()))
		{
			scoreData.bossList.Remove(_event.enemy.GetType());
		}
	}

	virtual public void ProcessGameEvent(EnemyDeathEvent _event)
	{
        // Enemies carrying NoExperienceEffect skip all of the scoring below: no activity entry, no
        // kill stat, no Cheeky or Unstoppable check and no firstKill.
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            return;
        }
		// Example: a level 3 kill by a level 3 player ends Cheeky. If Cheeky's flag isn't already
		// in gainedBadges, adding and then removing an instance records it in lostBadges and posts
		// the removal event.
		if (_event.enemy.Level <= _event.player.Level)
		{
			cheeky = false;
            CheekyAccolade testAccolade = new CheekyAccolade();
            if ((gainedBadges & testAccolade.FlagEnum) == 0)
            {
                scoreData.accolades.Add(new CheekyAccolade());
                RemoveAccolade(typeof(CheekyAccolade));
            }
		}
        // Only the first counted kill can earn Cheeky, and only if the enemy outranks the player
        // and no Cheeky instance is listed. Example: a level 5 enemy as the first kill of a level
        // 3 player earns it.
        if (cheeky && !firstKill)
        {
            bool addCheeky = true;
            foreach(AccoladeBase badge in scoreData.accolades)
            {
                if (badge.GetType() == typeof(CheekyAccolade))
                {
                    addCheeky = false;
                }
            }
            if (addCheeky && _event.enemy.Level > _event.player.Level)
            {
                scoreData.accolades.Add(new CheekyAccolade());
                AddAccolade(typeof(CheekyAccolade));
            }
        }

        // One activity entry per counted kill; the encouragement dialog counts these entries as
        // monster kills.
        ActivityListStruct deathEvent = new ActivityListStruct();
        deathEvent.enemy = _event.enemy;
        scoreData.activityList.Add(deathEvent);

		// Bosses and ordinary enemies are counted under separate stat keys, keyed by the enemy's
		// type name.
		if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
		{
            EventManager.AddEvent(new SaveStatAccumulatorEvent("BossKill", _event.enemy.GetType().ToString(), 1));
			if (scoreData.bossList.Contains(_event.enemy.GetType()))
			{
				scoreData.bossList.Remove(_event.enemy.GetType());
				// Emptying bossList means every listed boss is dead. Victory is set, Specialist's
				// flag is granted unless already lost, and playTime is fixed here so the exit
				// handler keeps it.
				if (scoreData.bossList.Count == 0)
				{
					scoreData.victory = true;
                    EventManager.AddEvent(new DungeonVictoryEvent());
                    EventManager.AddEvent(new RecordTileWasteEvent(scoreData.wastedTiles));
                    SpecialistAccolade testAccolade = new SpecialistAccolade();
                    if ((testAccolade.FlagEnum & lostBadges) == 0)
                    {
                        AddAccolade(typeof(SpecialistAccolade));
                    }
					scoreData.playTime = (int)Time.timeSinceLevelLoad;
				}
			}
		}
        else
        {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("EnemyKill", _event.enemy.GetType().ToString(), 1));
        }

        // isPoodle starts true and is cleared if any processed EnemyPetrifyEvent names a
        // main-dungeon enemy of level 8 to 10, or else if the root dungeon grid still holds an
        // enemy of level 8 to 10 without PacifistEffect.
        bool isPoodle = true;
        List<GameEvent> petrifyEvents = EventManager.GetProcessessedEventsByType(typeof(EnemyPetrifyEvent));
        foreach (GameEvent petrifyEvent in petrifyEvents)
        {
            EnemyPetrifyEvent fakeEvent = (EnemyPetrifyEvent)petrifyEvent;
            if (fakeEvent.enemy.ParentLevel.IsMainDungeon && fakeEvent.enemy.Level >= 8 && fakeEvent.enemy.Level <= 10)
            {
                isPoodle = false;
            }
        }
        if (isPoodle)
        {
            GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
            for (int i = 0; i < grid.xBlocks; i++)
            {
                for (int j = 0; j < grid.yBlocks; j++)
                {
                    if (grid.IsEnemy(i, j))
                    {
                        if (grid.GetEnemy(i, j).Level >= 8 && grid.GetEnemy(i, j).Level <= 10 && !grid.GetEnemy(i, j).Effects.CheckEffect(typeof(PacifistEffect)))
                        {
                            isPoodle = false;
                        }
                    }
                }
            }
        }
        // On failure the last Unstoppable instance found is removed; lostBadges isn't touched
        // here.
        if (!isPoodle)
        {
            AccoladeBase removeMe = null;
            foreach (AccoladeBase badge in scoreData.accolades)
            {
                if (badge.GetType() == typeof(UnstoppableAccolade))
                {
                    removeMe = badge;
                }
            }
            if (removeMe != null)
            {
                scoreData.accolades.Remove(removeMe);
            }
        }
        // An Unstoppable instance already in the list blocks a second one, so it is granted at
        // most once while it stays listed.
        foreach (AccoladeBase badge in scoreData.accolades)
        {
            if (badge.GetType() == typeof(UnstoppableAccolade))
            {
                isPoodle = false;
            }
        }
        if (isPoodle)
        {
            scoreData.accolades.Add(new UnstoppableAccolade());
            AddAccolade(typeof(UnstoppableAccolade));
        }
        firstKill = true;
	}

	virtual public void ProcessGameEvent(ExperienceEvent _event)
	{
		// ExperienceEvent may carry no enemy, so the null test comes before the effect check.
		if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			return;
		}
        // totalXP copies the player's running total instead of adding, while bonusXP accumulates
        // each event's bonus.
        scoreData.totalXP = _event.player.TotalExperience;
        scoreData.bonusXP+=_event.bonusExperience;
	}

    /// <summary>
    /// Repeats the death handler's Unstoppable check after an enemy is removed quietly, but a grant
    /// here only adds the list entry and leaves gainedBadges unchanged.
    /// </summary>
    virtual public void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        bool isPoodle = true;
        List<GameEvent> petrifyEvents = EventManager.GetProcessessedEventsByType(typeof(EnemyPetrifyEvent));
        foreach (GameEvent petrifyEvent in petrifyEvents)
        {
            EnemyPetrifyEvent fakeEvent = (EnemyPetrifyEvent)petrifyEvent;
            if (fakeEvent.enemy.ParentLevel.IsMainDungeon && fakeEvent.enemy.Level >= 8 && fakeEvent.enemy.Level <= 10)
            {
                isPoodle = false;
            }
        }
        if (isPoodle)
        {
            GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
            for (int i = 0; i < grid.xBlocks; i++)
            {
                for (int j = 0; j < grid.yBlocks; j++)
                {
                    if (grid.IsEnemy(i, j))
                    {
                        if (grid.GetEnemy(i, j).Level >= 8 && grid.GetEnemy(i, j).Level <= 10 && !grid.GetEnemy(i, j).Effects.CheckEffect(typeof(PacifistEffect)))
                        {
                            isPoodle = false;
                        }
                    }
                }
            }
        }
        if (!isPoodle)
        {
            AccoladeBase removeMe = null;
            foreach (AccoladeBase badge in scoreData.accolades)
            {
                if (badge.GetType() == typeof(UnstoppableAccolade))
                {
                    removeMe = badge;
                }
            }
            if (removeMe != null)
            {
                scoreData.accolades.Remove(removeMe);
            }
        }
        foreach (AccoladeBase badge in scoreData.accolades)
        {
            if (badge.GetType() == typeof(UnstoppableAccolade))
            {
                isPoodle = false;
            }
        }
        if (isPoodle)
        {
            scoreData.accolades.Add(new UnstoppableAccolade());
        }
    }

	virtual public void ProcessGameEvent(ConfirmInsuranceEvent _event)
	{
		// Read by the exit handler: after a death, insurance keeps the loot list while gold still
		// goes to zero.
		scoreData.insurance = true;
	}

	virtual public void ProcessGameEvent(DungeonDeathExitEvent _event)
	{
		// Marks the run as lost, queues a removal event for each inventory item and then a
		// DungeonExitEvent. The items are copied first so the loop walks a fixed list.
		scoreData.survival = false;
		List<InventoryItem> items = new List<InventoryItem>();
		foreach (InventoryItem item in GameManager.player.Inventory.GetAllItems())
		{
			items.Add(item);
		}
		foreach (InventoryItem item in items)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, item));
		}
		EventManager.AddEvent(new DungeonExitEvent());
	}

	virtual public void ProcessGameEvent(DungeonExitEvent _event)
	{
		// A cancelled exit changes nothing, so the loot and score below are only computed for an
		// exit that goes ahead.
		if (_event.cancelled)
		{
			return;
		}
        // After a victory, the first MonsterHeadInteraction pickup on the current grid that the
        // path manager finds reachable becomes a trophy, with a new Trophy slot added for it;
        // addTrophy stops any later head from being taken.
        if (scoreData.survival && scoreData.victory && !GameManager.player.Inventory.HasTrophy())
        {
            bool addTrophy = false;
            GridLevel grid = GameManager.gridManager.CurrentGrid;
            for (int i = 0; i < grid.xBlocks; i++)
            {
                for (int j = 0; j < grid.yBlocks; j++)
                {
                    if (grid.HasPickups(i, j))
                    {
                        foreach (PickupBase item in grid.GetPickupList(i, j))
                        {
                            if (!addTrophy && item.GetType() == typeof(MonsterHeadInteraction) && GameManager.interfaceManager.pathManager.TestReachability(i, j, false))
                            {
                                MonsterHeadInteraction head = item as MonsterHeadInteraction;
                                GameManager.player.Inventory.AddSlot(new InventorySlot(GameManager.player.Inventory, InventoryItemType.Trophy));
                                GameManager.player.Inventory.AddItem(head.item, false);
                                addTrophy = true;
                            }
                        }
                    }
                }
            }
        }
        scoreData.advName = GameManager.player.PlayerName;
        scoreData.female = GameManager.player.IsFemale;
        // playTime is still 0 unless the last boss died, so this sets it from seconds since level
        // load, truncated; the DungeonTime stat is only posted in this case.
        if (scoreData.playTime == 0)
        {
            scoreData.playTime = (int)Time.timeSinceLevelLoad;
            EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonTime", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), scoreData.playTime));
        }
		infoCarrier = InfoCarrier.GetInfoCarrier();
		LootData lootData = new LootData();
		lootData.goldTotal = GameManager.player.Gold;
		lootData.goldPocket = GameManager.player.Gold;
        lootData.loot = new List<InventoryItem>();
        lootData.loot.AddRange(GameManager.player.Inventory.GetAllItems());

        // packValue adds each trophy's freshly computed value, only in a value dungeon, and half
        // the value, rounded down, of each other item not from the locker.
        int packValue = 0;

        if (lootData.loot.Count > 0)
        {
            foreach (InventoryItem item in lootData.loot)
            {
                if ((item.ItemType & InventoryItemType.Trophy) > 0)
                {
                    MonsterHeadItem head = (MonsterHeadItem)item;
                    head.Value = head.CalcValue();
                    if (InfoCarrier.GetInfoCarrier().IsValueDungeon)
                    {
                        packValue += head.Value;
                    }
                }
                else if (!item.FromLocker)
                {
                    packValue += Mathf.FloorToInt(item.Value / 2f);
                }
            }
        }

        // Example: 40 gold and one non-locker item of value 15 give packValue 7 and goldTotal 47;
        // with GoldAllowance 20 the final total is 27.
        lootData.goldTotal += packValue;

        // After a death the gold total is always 0; only insurance keeps the loot list.
        if (!scoreData.survival)
        {
            if (scoreData.insurance)
            {
                lootData.goldTotal = 0;
            }
            else
            {
                lootData.goldTotal = 0;
                lootData.loot.Clear();
            }
        }

		// The allowance is subtracted and the result floored at 0, so a total of 12 with allowance
		// 20 ends at 0.
		lootData.goldTotal -= infoCarrier.GoldAllowance;
		if (lootData.goldTotal < 0)
		{
			lootData.goldTotal = 0;
		}

        // Outside value dungeons no gold is paid out and every item's Value is set to 0.
        if (!InfoCarrier.GetInfoCarrier().IsValueDungeon)
        {
            lootData.goldTotal=0;
            foreach (InventoryItem item in lootData.loot)
            {
                item.Value=0;
            }
        }

		// The flag, loot and score are handed over through infoCarrier for whatever scene loads
		// next.
		infoCarrier.ReturnedFromDungeon = true;
		infoCarrier.LootData = lootData;
		scoreData.difficulty=GameManager.gridManager.RootDungeon.DifficultyRating;
		infoCarrier.ScoreData = scoreData;
		if (scoreData.survival)
		{
			if (scoreData.victory)
			{
                EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonWin", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));
			}
			else
			{
                EventManager.AddEvent(new SaveStatAccumulatorEvent("DungeonRetire", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), 1));
			}
		}
        // Passes exitGame true, so the encouragement handler ends by offering or performing the
        // scene switch.
        EventManager.AddEvent(new EncouragementsShowEvent(true));
	}

    virtual public void ProcessGameEvent(EncouragementsShowEvent _event)
    {
        // Tutorial dungeons mark encouragements as seen, so they never show the bubble.
        if (infoCarrier.Dungeon == typeof(TutorialDungeonLiveFire) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon01) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon02) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon03) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon04) )
        {
            seenEncouragements = true;
        }
        // Each activity entry with an enemy is one counted kill from the death handler.
        int monsterKills = 0;
        foreach (ActivityListStruct aEvent in scoreData.activityList)
        {
            if (aEvent.enemy != null)
            {
                monsterKills++;
            }
        }

        string encourageString = string.Empty;
        // Each stat adds a line only when GetEncouragementString finds something to say; the third
        // argument is how far below the stored value still counts as near.
        encourageString += GetEncouragementString("totalDamageDealt", scoreData.totalDamageDealt, 50);
        encourageString += GetEncouragementString("totalDamageTaken", scoreData.totalDamageTaken, 50);
        encourageString += GetEncouragementString("totalHealthRegen", scoreData.healthRegen, 50);
        encourageString += GetEncouragementString("totalManaSpent", scoreData.numManaSpend, 20);
        encourageString += GetEncouragementString("totalMonsterKills", monsterKills, 5);
        encourageString += GetEncouragementString("totalBonusXP", scoreData.bonusXP, 10);
        encourageString += GetEncouragementString("totalConversionPoints", scoreData.conversionPoints, 50);
        encourageString += GetEncouragementString("bossDamagePercent", scoreData.bossDmgPercent, 10);
        encourageString += GetEncouragementString("totalLevelUps", scoreData.numLevelUps, 2);
        encourageString += GetEncouragementString("totalPiety", scoreData.pietyGained, 20);
        encourageString += GetEncouragementString("totalGoldSpent", scoreData.goldSpent, 20);
        encourageString += GetEncouragementString("totalItemsUsed", scoreData.itemsUsed, 4);

        // Scoring follows an ordinary run; puzzle dungeons and tutorials go back to the kingdom.
        string nextScene = "ScoringScene";
        if (infoCarrier.IsPuzzleDungeon)
        {
            nextScene = "KingdomScene";
        }

        bool tutorial = false;

        if (infoCarrier.Dungeon == typeof(TutorialDungeonLiveFire) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon01) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon02) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon03) ||
            infoCarrier.Dungeon == typeof(TutorialDungeon04))
        {
            tutorial = true;
        }

        if (tutorial)
        {
            // For tutorials the run record is built here from infoCarrier, and its RunGuid is
            // cleared once captured.
            DungeonRunSaveData runData = new DungeonRunSaveData(infoCarrier.RunGuid,infoCarrier.SaveData.UniqueSaveID);
            InfoCarrier.GetInfoCarrier().RunGuid = null;
            runData.Class = new TypeWrapper(infoCarrier.ClassChoice);
            runData.Race = new TypeWrapper(infoCarrier.RaceChoice);
            runData.Escape = scoreData.survival;
            runData.Victory = scoreData.victory;
            runData.Time = scoreData.playTime;
            runData.DungeonType = new TypeWrapper(infoCarrier.Dungeon);

            // Only accolades whose bits are in AvailableAccolades are written into the saved badge
            // mask.
            AccoladesEnum badgeFlag = AccoladesEnum.None;
            foreach (AccoladeBase badge in scoreData.accolades)
            {
                if (((int)InfoCarrier.GetInfoCarrier().AvailableAccolades & (int)badge.FlagEnum) > 0)
                {
                    badgeFlag |= badge.FlagEnum;
                }
            }

            runData.Badges = (int)badgeFlag;

            infoCarrier.DungeonRunData = runData;
            nextScene = "KingdomScene";
        }

        // The bubble needs some text, no earlier showing, no victory and no puzzle dungeon. When
        // exiting, it carries an Exit button that switches scene on release; otherwise it has no
        // button and the scene stays.
        if (encourageString.Length > 0 && !seenEncouragements && !scoreData.victory && !infoCarrier.IsPuzzleDungeon)
        {
            encourageString = TextManager.getTextManager().GetText("Encourage_header") + encourageString;
            string portraitPath = "textures/Portraits/";
            portraitPath = portraitPath + GameManager.player.Race.PortraitName + "/";
            portraitPath += GameManager.player.Class.PortraitName;
            SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(portraitPath, new Vector4(0, 0, 128, 128), 4.0f, 4.0f);
            // The bubble is anchored at the centre of the player's grid cell, offset by the
            // current grid's transform position.
            Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            if (_event.exitGame)
            {
                PaperTextButton exitButton = PaperTextButton.CreateNew(4f, 1.0f, TextManager.getTextManager().GetText("UI_Exit"), 1);
                exitButton.AddEvent(MouseEventType.mouseRelease, typeof(SwitchSceneEvent), new object[] { nextScene });
                SpeechBubblePanel.CreateNew(encourageString, new List<ButtonBase>() { exitButton }, sprite, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
            else
            {
                SpeechBubblePanel.CreateNew(encourageString, sprite, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
        }
        else if (_event.exitGame)
        {
            // Without a bubble, an exit switches scene at once, except after the live-fire
            // tutorial, which asks the player to go on or to set TutorialDungeon01 and load
            // GameplayScene.
            if (infoCarrier.Dungeon != typeof(TutorialDungeonLiveFire))
            {
                EventManager.AddEvent(new SwitchSceneEvent(nextScene));
            }
            else
            {
                List<ButtonBase> buttons = new List<ButtonBase>();
                PaperTextButton nextTutorial = PaperTextButton.CreateNew(4f, 1.0f, TextManager.getTextManager().GetText("Tutorial_PlayTutorialButton"), 1);
                nextTutorial.AddEvent(MouseEventType.mouseClick, typeof(SwitchSceneEvent), new object[] { nextScene });

                PaperTextButton oldTutorial = PaperTextButton.CreateNew(6f, 1.0f, TextManager.getTextManager().GetText("Tutorial_OldTutorialButton"), 1);
                oldTutorial.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { new TutorialDungeon01(), string.Empty, false });
                oldTutorial.AddEvent(MouseEventType.mouseClick, typeof(SwitchSceneEvent), new object[] { "GameplayScene" });

                buttons.Add(oldTutorial);
                buttons.Add(nextTutorial);

                string portraitPath = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
                SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(portraitPath, new Vector4(0, 0, 128, 128), 2.0f, 2.0f);
                Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
                SpeechBubblePanel tutorialPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Tutorial_LiveFireComplete"), buttons, sprite, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
                EventManager.AddEvent(new UIRegisterPopupPanelEvent(tutorialPanel));
            }
        }
        else if (!scoreData.survival && !tutorial)
        {
            // The int overload of Random.Range excludes its maximum, giving 0 to 7; padding to two
            // digits turns 3 into the key DungeonDeath_Message03.
            int random = Mathf.FloorToInt(UnityEngine.Random.Range(0, 8));
            string messageNumber = random.ToString();
            if (messageNumber.Length < 2)
            {
                messageNumber = "0" + messageNumber;
            }
            string message = string.Empty;
            message = TextManager.getTextManager().GetText("DungeonDeath_Message" + messageNumber);
            Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            List<ButtonBase> buttons = new List<ButtonBase>();
            SpeechBubblePanel bubblePanel = SpeechBubblePanel.CreateNew(message, buttons, null, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubblePanel));
        }
        // Set on every path. A death first posts a show with exitGame false, which may show the
        // bubble; the later exit posts one with exitGame true, which then skips the bubble and
        // goes straight to the scene switch.
        seenEncouragements = true;
    }

	virtual public void ProcessGameEvent(LevelUpEvent _event)
	{
		// Each level reached is recorded; reaching 10 or more grants MaxLevel once, and
		// numLevelUps counts every LevelUpEvent.
		ActivityListStruct activityEvent = new ActivityListStruct();
		activityEvent.levelUp = _event.level;
        scoreData.activityList.Add(activityEvent);
		if (_event.level >= 10)
		{
            bool hasMaxLevel = true;
            foreach (AccoladeBase badge in scoreData.accolades)
            {
                if (badge.GetType() == typeof(MaxLevelAccolade))
                {
                    hasMaxLevel = false;
                    break;
                }
            }
            if (hasMaxLevel)
            {
                scoreData.accolades.Add(new MaxLevelAccolade());
                AddAccolade(typeof(MaxLevelAccolade));
            }
		}
        scoreData.numLevelUps++;
	}

    virtual public void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        // Records the new level and grants MaxLevel like a level-up, but does not add to
        // numLevelUps.
        ActivityListStruct activityEvent = new ActivityListStruct();
        activityEvent.levelUp = _event.level;
        scoreData.activityList.Add(activityEvent);
        if (_event.level >= 10)
        {
            bool hasMaxLevel = true;
            foreach (AccoladeBase badge in scoreData.accolades)
            {
                if (badge.GetType() == typeof(MaxLevelAccolade))
                {
                    hasMaxLevel = false;
                    break;
                }
            }
            if (hasMaxLevel)
            {
                scoreData.accolades.Add(new MaxLevelAccolade());
                AddAccolade(typeof(MaxLevelAccolade));
            }
        }
    }

	virtual public void ProcessGameEvent(WorshipGodEvent _event)
	{
        // While undead or vampire damned, worship changes nothing; otherwise it costs Faithless,
        // which is a no-op when no gods were in play, and records the god.
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }
        RemoveAccolade(typeof(FaithlessAccolade));
		ActivityListStruct activityEvent = new ActivityListStruct();
		activityEvent.god = _event.god;
        scoreData.activityList.Add(activityEvent);
	}

	virtual public void ProcessGameEvent(ConvertGodEvent _event)
	{
        // Same rule as worship: skipped while undead or vampire damned, otherwise Faithless is
        // lost and the god recorded.
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }
        RemoveAccolade(typeof(FaithlessAccolade));
		ActivityListStruct activityEvent = new ActivityListStruct();
		activityEvent.god = _event.god;
        scoreData.activityList.Add(activityEvent);
	}

    virtual public void ProcessGameEvent(PactAcceptEvent _event)
    {
        // A pact follows the same rule as worship and conversion.
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
        {
            return;
        }
        RemoveAccolade(typeof(FaithlessAccolade));
        ActivityListStruct activityEvent = new ActivityListStruct();
        activityEvent.god = _event.god;
        scoreData.activityList.Add(activityEvent);
    }

	virtual public void ProcessGameEvent(QuaffHealthPotionEvent _event)
	{
		// Any health or mana potion quaffed loses Potion for the run.
		RemoveAccolade(typeof(PotionAccolade));
	}

	virtual public void ProcessGameEvent(QuaffManaPotionEvent _event)
	{
		RemoveAccolade(typeof(PotionAccolade));
	}

    virtual public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // Melee under MagicDamageEffect clears the boss's specialistPhysical, other melee clears
        // specialistMagical. Specialist is lost only when both are false and exactly one boss is
        // left in bossList.
        scoreData.totalDamageDealt += _event.damage;
        if ( _event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            if (_event.player.Effects.CheckEffect(typeof(MagicDamageEffect)))
            {
                ((EnemyBoss)_event.enemy).specialistPhysical = false;
            }
            else
            {
                 ((EnemyBoss)_event.enemy).specialistMagical = false;
            }
            if (scoreData.bossList.Count==1 && !((EnemyBoss)_event.enemy).specialistMagical && !((EnemyBoss)_event.enemy).specialistPhysical)
            {
                RemoveAccolade(typeof(SpecialistAccolade));
            }
            // Keeps the highest share of a boss's health removed. Example: 30 health left of 120
            // gives 100 - 25 = 75 percent.
            int currentPercent=100-(int)(_event.attackInfo.enemyHealthEnd / (float)_event.enemy.HealthMax*100);
            if (currentPercent > scoreData.bossDmgPercent)
            {
                scoreData.bossDmgPercent = currentPercent;
            }
        }
    }

    virtual public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        // Spell damage clears specialistPhysical on a boss, then applies the same Specialist and
        // damage-percent rules as melee.
        scoreData.totalDamageDealt += _event.damage;
        if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            ((EnemyBoss)_event.enemy).specialistPhysical = false;
            if (scoreData.bossList.Count == 1 && !((EnemyBoss)_event.enemy).specialistMagical && !((EnemyBoss)_event.enemy).specialistPhysical)
            {
                RemoveAccolade(typeof(SpecialistAccolade));
            }
            int currentPercent = 100 - (int)(_event.attackInfo.enemyHealthEnd / (float)_event.enemy.HealthMax * 100);
            if (currentPercent > scoreData.bossDmgPercent)
            {
                scoreData.bossDmgPercent = currentPercent;
            }
        }
    }

    virtual public void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Knockback damage is the health lost, never negative, so a heal shows as 0.
        scoreData.totalDamageDealt += Mathf.Max(_event.attackInfo.enemyHealthStart - _event.attackInfo.enemyHealthEnd, 0);
    }

    virtual public void ProcessGameEvent(KnockBackGlyphCastEvent _event)
    {
        // The knockback glyph clears specialistMagical on a boss, then applies the same Specialist
        // and damage-percent rules.
        if (_event.target.GetType().IsSubclassOf(typeof(EnemyBoss)))
        {
            ((EnemyBoss)_event.target).specialistMagical = false;
            if (scoreData.bossList.Count == 1 && !((EnemyBoss)_event.target).specialistMagical && !((EnemyBoss)_event.target).specialistPhysical)
            {
                RemoveAccolade(typeof(SpecialistAccolade));
            }
            int currentPercent = 100 - (int)(_event.attackInfo.enemyHealthEnd / (float)_event.target.HealthMax * 100);
            if (currentPercent > scoreData.bossDmgPercent)
            {
                scoreData.bossDmgPercent = currentPercent;
            }
        }
    }

	virtual public void ProcessGameEvent(RecordPlayerTakeDamageEvent _event)
	{
		scoreData.totalDamageTaken += _event.damage;
	}

	virtual public void ProcessGameEvent(PlayerDeathEvent _event)
	{
        // Only a death event with health at 0 or less ends survival and shows the encouragements
        // without exiting.
        if (_event.player.Health <= 0)
        {
            scoreData.survival = false;
            EventManager.AddEvent(new EncouragementsShowEvent(false));
        }
	}

	virtual public void ProcessGameEvent(PuzzleVictoryEvent _event)
	{
		// A puzzle win sets both flags, so the exit handler treats the run as survived and won.
		scoreData.survival = true;
		scoreData.victory = true;
	}

    virtual public void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // Any conversion loses NoConversion, and the points add to the total.
        RemoveAccolade(typeof(NoConversionAccolade));
        scoreData.conversionPoints += _event.conversionAmount;
    }

    virtual public void ProcessGameEvent(SpendGoldEvent _event)
    {
        // Only positive amounts count toward gold spent.
        if (_event.amount > 0)
        {
            scoreData.goldSpent += _event.amount;
        }
    }

    virtual public void ProcessGameEvent(ShopPickupEvent _event)
    {
        // Taking from a shop flagged as spent loses NoSpending.
        if (_event.shop.spent)
        {
            RemoveAccolade(typeof(NoSpendingAccolade));
        }
    }

    virtual public void ProcessGameEvent(PlayerPietyEvent _event)
    {
        // Piety losses are ignored; only gains are summed.
        if (_event.pietyChange > 0)
        {
            scoreData.pietyGained += _event.pietyChange;
        }
    }

    virtual public void ProcessGameEvent(PotionShopPickupEvent _event)
    {
        if (_event.shop.spent)
        {
            RemoveAccolade(typeof(NoSpendingAccolade));
        }
    }

    virtual public void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        if (_event.success)
        {
            // Only the first successful pickup of each item type gets an activity entry, found by
            // scanning the existing item entries.
            bool addItem = true;
            foreach(ActivityListStruct activity in scoreData.activityList)
            {
                if (activity.item != null && activity.item.GetType() == _event.item.GetType())
                {
                    addItem = false;
                }
            }
            if (addItem)
            {
                ActivityListStruct itemAdd = new ActivityListStruct();
                itemAdd.item = _event.item;
                scoreData.activityList.Add(itemAdd);
            }
        }
    }

    virtual public void ProcessGameEvent(InventoryUseItemEvent _event)
    {
        // itemsUsed counts distinct item types, not uses.
        if (!usedItems.Contains(_event.item.GetType()))
        {
            scoreData.itemsUsed++;
            usedItems.Add(_event.item.GetType());
        }
    }

	virtual public void ProcessGameEvent(MoveEvent _event)
	{
		// A step counts only when the position actually changes.
		if (_event.sourceXGridPos != _event.xGridPos || _event.sourceYGridPos != _event.yGridPos)
		{
			scoreData.numSteps++;
		}
        // The Purist outcome is fixed at the first MoveEvent, even one with no step, using the
        // constructor's pure.
        if (!pureChecked)
        {
            pureChecked = true;
            if (!pure)
            {
                RemoveAccolade(typeof(PuristAccolade));
            }
            else
            {
                AddAccolade(typeof(PuristAccolade));
            }
        }
	}

	virtual public void ProcessGameEvent(AttackEvent _event)
	{
		scoreData.numAttacks++;
	}

	virtual public void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
        // Any successful mana spend loses Warmonger.
        scoreData.numManaSpend += _event.manaCost;
		RemoveAccolade(typeof(WarmongerAccolade));
	}

    virtual public void ProcessGameEvent(ToggleBloodPowerGlyphEvent _event)
    {
        // Toggling the blood power glyph also loses Warmonger.
        RemoveAccolade(typeof(WarmongerAccolade));
    }

    virtual public void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
    }

    virtual public void ProcessGameEvent(RevealEvent _event)
    {
        PlayerObject player = GameManager.player;
        // A health tile is wasted when health is full or the player is poisoned; otherwise it
        // heals up to the missing amount. Example: level 4 with HealthRegen 1.25 regenerates 5,
        // but only 3 if 3 is missing.
        if (_event.regenPlayer)
        {
            bool wasted = true;
            if (player.Health == player.HealthMax || player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
            {
                scoreData.healthTilesWasted++;
            }
            else
            {
                scoreData.healthTiles++;
                scoreData.healthRegen += Mathf.Min((int)Mathf.Round(player.Level * player.HealthRegen), player.HealthMax - player.Health);
                wasted = false;
            }
            // Mana follows the same rule with ManaBurnEffect, adding at most the missing mana.
            if (player.Mana == player.ManaMax || player.Effects.CheckEffect(typeof(ManaBurnEffect)))
            {
                scoreData.manaTilesWasted++;
            }
            else
            {
                scoreData.manaTiles++;
                scoreData.manaRegen += Mathf.Min(player.ManaRegen, player.ManaMax - player.Mana);
                wasted = false;
            }
            // A tile counts as wasted only when neither health nor mana gained from it.
            if (wasted)
            {
                scoreData.wastedTiles++;
            }
            scoreData.totalTiles++;
        }
    }

    /// <summary>
    /// Returns an empty string unless the key has a stored value above 0 and _value is above 0 and
    /// differs from it. Above the stored value gives the beaten line; below gives the near line
    /// when within _nearThreshold. Example: stored 100 and threshold 50, a value of 60 gives a near
    /// line and 40 gives nothing.
    /// </summary>
    public string GetEncouragementString(string _key,int _value,int _nearThreshold)
    {
        string encourageString = string.Empty;
        if (infoCarrier.EncouragementValues.ContainsKey(_key) && infoCarrier.EncouragementValues[_key] > 0 && _value > 0 && infoCarrier.EncouragementValues[_key] != _value)
        {
            if (_value > infoCarrier.EncouragementValues[_key])
            {
                encourageString += string.Format(TextManager.getTextManager().GetText("Encourage_" + _key), _value, infoCarrier.EncouragementValues[_key]) + "\n";
            }
            else if (_value + _nearThreshold > infoCarrier.EncouragementValues[_key])
            {
                encourageString += string.Format(TextManager.getTextManager().GetText("Encourage_near_" + _key), _value, infoCarrier.EncouragementValues[_key]) + "\n";
            }
        }

        return encourageString;
    }
}
