/*
 * Gathers one run's results for scoring: difficulty, bosses, victory and survival flags,
 * accolades, an activity log, and counters for damage, XP, steps, tiles, mana, piety, gold and
 * items, plus the adventurer's name and sex.
 */
using System;
using System.Collections.Generic;

public struct ScoreData {

    public Difficulty difficulty;
    /// <summary>
    /// Bosses are kept as Type values, not as enemy instances.
    /// </summary>
    public List<Type> bossList;
    public bool victory;
    public bool survival;
    public bool insurance;
    public List<AccoladeBase> accolades;
    public List<ActivityListStruct> activityList;
    public int playTime;
    public int totalDamageDealt;
    public int totalDamageTaken;
    public int totalXP;
    public int bonusXP;
    public int numSteps;
    public int numAttacks;
    public int numManaSpend;
    public int healthRegen;
    public int healthTiles;
    public int healthTilesWasted;
    public int manaRegen;
    public int manaTiles;
    public int manaTilesWasted;
    public int totalTiles;
    public int wastedTiles;
    public int conversionPoints;
    public int bossDmgPercent;
    public int numLevelUps;
    public int pietyGained;
    public int goldSpent;
    public int itemsUsed;
    public string advName;
    public bool female;
}
