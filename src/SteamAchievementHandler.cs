/*
 * Turns game events into Steam achievements and achievement stats. The constructor lists the event
 * types in typeList, and each has a matching ProcessGameEvent overload that updates tracking
 * fields and calls RegisterAchievement, which sets an achievement only if Steam reports it still
 * locked, or IncreaseAchievementStat, which does a read-add-store on a Steam int stat. Many checks
 * are gated by IsStandardDungeon. Several achievements need events in a set order: shop pickup
 * then item conversion (a move or any damage cancels it); burn marker, then at most one spell hit,
 * then death; petrify then experience; damaging a level-10 boss, then a level up, then its death
 * without it healing to full at a reveal.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Passes 600 to the GameEventHandler constructor and relies on typeList, filled below, to say
/// which ProcessGameEvent overloads receive events.
/// </summary>
public class SteamAchievementHandler : GameEventHandler
{
    /// <summary>
    /// Level-10 bosses the player has hit with melee, spells or knockback. Level up copies them
    /// into bossCannonListConfirm, and a reveal drops any that are back at full health.
    /// </summary>
    List<EnemyBase> bossCannonList;
    /// <summary>
    /// Bosses that were already in bossCannonList when the player levelled up. Killing one in a
    /// standard dungeon registers ACHIEVEMENT_LEVELCANNON.
    /// </summary>
    List<EnemyBase> bossCannonListConfirm;
    /// <summary>
    /// Enemies seen with a PhysicalResistEffect, kept so a later hit can tell that the resist has
    /// since disappeared.
    /// </summary>
    List<EnemyBase> phyResists;
    /// <summary>
    /// Enemies seen with a MagicResistEffect, used the same way as phyResists.
    /// </summary>
    List<EnemyBase> magResists;
    /// <summary>
    /// Distinct god types taken from boon events. Counts of 2 and 4 trigger achievements.
    /// </summary>
    List<Type> usedGods;
    /// <summary>
    /// Codex keys that must all appear in InfoCarrier.CodexEntries for ACHIEVEMENT_GODCODEX.
    /// </summary>
    List<String> likeStrings;
    /// <summary>
    /// Counts every PlayerConvertBonusEvent. The sixth registers ACHIEVEMENT_CONVERSIONS.
    /// </summary>
    int convertCount;
    /// <summary>
    /// Enemy marked by BurnSetMarkerEvent. Melee, knockback or a second spell hit on it sets this
    /// back to null, so if it dies while still set, no such hit has landed since marking.
    /// </summary>
    EnemyBase burnedEnemy;
    /// <summary>
    /// Lets the first spell hit on burnedEnemy after marking pass without clearing the mark.
    /// </summary>
    bool ignoreForBurn;
    /// <summary>
    /// Slowed, experience-giving enemies killed in standard dungeons. The fifth registers
    /// ACHIEVEMENT_POPCORN.
    /// </summary>
    int slowCount;
    /// <summary>
    /// Glyph knockback wall removals in standard dungeons. The tenth registers
    /// ACHIEVEMENT_KNOCKBACK.
    /// </summary>
    int knockWallCount;
    /// <summary>
    /// Level of the last petrified enemy that still grants experience, or -1 when no petrify is
    /// pending.
    /// </summary>
    int petrifyExp = -1;
    /// <summary>
    /// Set once the combined effect achievement fires, so later TestRoboCopEvents skip the effect
    /// checks.
    /// </summary>
    bool roboCop;
    /// <summary>
    /// Set once ACHIEVEMENT_DAMAGE is registered, so later events skip the Steam lookup.
    /// </summary>
    bool achievedDamage;
    /// <summary>
    /// Distinct cure types seen. The fifth distinct type registers ACHIEVEMENT_POISONCURE.
    /// </summary>
    List<CureTypeEnum> cureMethods;

    //Completion
    bool sponsorDone; //Guilds
    /// <summary>
    /// Each completion flag is set the first time its condition holds, and from then on the Check
    /// methods skip their list scans for the life of the handler.
    /// </summary>
    bool fullKingdom; //Main kingdom
    bool fullBronze; //Bronze
    bool fullSilver; //Silver
    bool fullGold; //Gold
    bool unlockedVamp; //Vampire unlock
    bool unlockedGorgon; //Gorgon unlock
    bool unlockedDragon; //Dragon unlock
    bool unlockedGoat; //Goatperson unlock
    bool theologian; //All god entries
    /// <summary>
    /// Item from a spent shop picked up in a standard dungeon. Converting that same item before any
    /// move, damage or knockback counts toward BoughtConvert.
    /// </summary>
    InventoryItem convertingShop;

    /// <summary>
    /// When true, RegisterAchievement logs a line for achievements that are already unlocked
    /// instead of staying silent.
    /// </summary>
    bool showAlreadyAchieved = false; //Perfect for debug checking though!

    /// <summary>
    /// Registers every handled event type and creates the tracking lists. The bool fields set to
    /// false here already default to false.
    /// </summary>
    public SteamAchievementHandler() : base(600)
    {
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(ExperienceEvent));
        typeList.Add(typeof(PlayerConvertBonusEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(BurnSetMarkerEvent));
        typeList.Add(typeof(TestRoboCopEvent));
        typeList.Add(typeof(WallRemoveEvent));
        typeList.Add(typeof(RecordGodBoonEvent));
        typeList.Add(typeof(RecordAchieveHealthEvent));
        typeList.Add(typeof(RecordAchieveManaEvent));
        typeList.Add(typeof(RecordAchieveDamageEvent));
        typeList.Add(typeof(RecordEnemyRegenLossEvent));
        typeList.Add(typeof(PlayerPoisonCureEvent));
        typeList.Add(typeof(RecordTileWasteEvent));
        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(LockerNotifyAchievementEvent));
        typeList.Add(typeof(ReportPrepCostEvent));
        typeList.Add(typeof(CodexAddGodLikeEntryEvent));
        typeList.Add(typeof(ShopPickupEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(SaveStatAccumulatorEvent));
        bossCannonList = new List<EnemyBase>();
        bossCannonListConfirm = new List<EnemyBase>();
        phyResists = new List<EnemyBase>();
        magResists = new List<EnemyBase>();
        usedGods = new List<Type>();
        cureMethods = new List<CureTypeEnum>();
        sponsorDone = false;
        fullKingdom = false;
        fullBronze = false;
        fullSilver = false;
        fullGold = false;
        unlockedVamp = false;
        unlockedGorgon = false;
        unlockedDragon = false;
        unlockedGoat = false;

        likeStrings = new List<String>();
        // Adding the int 4 to a string concatenates them, so this entry is
        // "4|info|GodHappy_GlowingGuardian_01". Entries are compared to codex entries by exact
        // string equality.
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_01");
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_04");
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_05");
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_06");
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_07");
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_08");
        likeStrings.Add(4 + "|info|GodHappy_GlowingGuardian_09");
        likeStrings.Add(4 + "|info|GodAngry_GlowingGuardian_02");
        likeStrings.Add(4 + "|info|GodAngry_GlowingGuardian_03");
        likeStrings.Add(4 + "|info|GodAngry_GlowingGuardian_04");
        likeStrings.Add(4 + "|info|GodAngry_GlowingGuardian_05");
        likeStrings.Add(4 + "|info|GodAngry_GlowingGuardian_06");
        likeStrings.Add(4 + "|info|GodAngry_GlowingGuardian_07");
        likeStrings.Add(4 + "|info|GodHappy_Binlor_01");
        likeStrings.Add(4 + "|info|GodHappy_Binlor_02");
        likeStrings.Add(4 + "|info|GodAngry_Binlor_01");
        likeStrings.Add(4 + "|info|GodAngry_Binlor_02");
        likeStrings.Add(4 + "|info|GodHappy_Earthmother_01");
        likeStrings.Add(4 + "|info|GodHappy_Earthmother_02");
        likeStrings.Add(4 + "|info|GodAngry_Earthmother_01");
        likeStrings.Add(4 + "|info|GodAngry_Earthmother_03");
        likeStrings.Add(4 + "|info|GodHappy_TikkiTooki_01");
        likeStrings.Add(4 + "|info|GodHappy_TikkiTooki_02");
        likeStrings.Add(4 + "|info|GodHappy_TikkiTooki_03");
        likeStrings.Add(4 + "|info|GodHappy_TikkiTooki_04");
        likeStrings.Add(4 + "|info|GodAngry_TikkiTooki_01");
        likeStrings.Add(4 + "|info|GodAngry_TikkiTooki_02");
        likeStrings.Add(4 + "|info|GodHappy_MysteraAnnur_02");
        likeStrings.Add(4 + "|info|GodAngry_MysteraAnnur_02");
        likeStrings.Add(4 + "|info|GodAngry_MysteraAnnur_03");
        likeStrings.Add(4 + "|info|GodHappy_Taurog_01");
        likeStrings.Add(4 + "|info|GodHappy_Taurog_02");
        likeStrings.Add(4 + "|info|GodHappy_Taurog_03");
        likeStrings.Add(4 + "|info|GodAngry_Taurog_01");
        likeStrings.Add(4 + "|info|GodHappy_JehoraJeheyu");
        likeStrings.Add(4 + "|info|GodAngry_JehoraJeheyu");
        likeStrings.Add(4 + "|info|GodHappy_Dracul_01");
        likeStrings.Add(4 + "|info|GodHappy_Dracul_02");
        likeStrings.Add(4 + "|info|GodHappy_Dracul_03");
        likeStrings.Add(4 + "|info|GodHappy_Dracul_04");
        likeStrings.Add(4 + "|info|GodHappy_Dracul_05");
        likeStrings.Add(4 + "|info|GodAngry_Dracul_01");
        likeStrings.Add(4 + "|info|GodAngry_Dracul_02");
        likeStrings.Add(4 + "|info|GodAngry_Dracul_03");
    }

    /// <summary>
    /// Reads the named stat, adds _amount, writes the sum back and stores it. For example, a stat
    /// of 7 plus 3 is written as 10. Nothing happens when Steam is unavailable, and nothing is
    /// written if the read fails.
    /// </summary>
    void IncreaseAchievementStat(string _statName, int _amount)
    {
        if (Steamworks.SteamInterface == null)
        {
            return;
        }
        int check = 0;
        if (Steamworks.SteamInterface.Stats.GetStat(_statName, out check))
        {
            Steamworks.SteamInterface.Stats.SetStat(_statName, check + _amount);
            Steamworks.SteamInterface.Stats.StoreStats();
        }
        else
        {
            Debug.Log("Error finding achievement-related int value");
        }
    }

    /// <summary>
    /// Sets and stores the achievement only when Steam reports it still locked, so calling it again
    /// costs only a lookup. Handlers without their own guard flag, such as those for health and
    /// mana, depend on this.
    /// </summary>
    void RegisterAchievement(string _achievementName)
    {
        bool check = false;
        if (Steamworks.SteamInterface == null)
        {
            return;
        }
        if(Steamworks.SteamInterface.Stats.GetAchievement(_achievementName, out check))
        {
            if(!check)
            {
                Steamworks.SteamInterface.Stats.SetAchievement(_achievementName);
                Steamworks.SteamInterface.Stats.StoreStats();
            }
            else if(showAlreadyAchieved)
            {
                Debug.Log("You've already got " + _achievementName);
            }
        }
        else
        {
            Debug.Log("Error finding achievement state");
        }
    }

    /// <summary>
    /// Returns false for the tutorial and starting dungeon types listed and for puzzle dungeons.
    /// Otherwise the carrier's IsValueDungeon flag decides.
    /// </summary>
    bool IsStandardDungeon()
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        if(info.Dungeon == typeof(TutorialDungeonLiveFire) ||
            info.Dungeon == typeof(TutorialDungeon01) ||
            info.Dungeon == typeof(TutorialDungeon02) ||
            info.Dungeon == typeof(TutorialDungeon03) ||
            info.Dungeon == typeof(TutorialDungeon04) || 
            info.Dungeon == typeof(StartingDungeon01) ||
            info.Dungeon == typeof(StartingDungeon02) ||
            info.Dungeon == typeof(StartingDungeon03) ||
            info.Dungeon == typeof(SimpleDungeon01))
        {
            return false;
        }
        if(info.IsPuzzleDungeon)
        {
            return false;
        }
        return InfoCarrier.GetInfoCarrier().IsValueDungeon;
    }

    /// <summary>
    /// Remembers the picked-up item only when the shop is spent and the dungeon is standard, so a
    /// later PlayerConvertItemEvent can match it.
    /// </summary>
    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        if(_event.shop.spent && IsStandardDungeon())
        {
            convertingShop = _event.shop.item;
        }
    }

    /// <summary>
    /// Only the DungeonTime code is handled. It reads the stat Steam already holds and compares it
    /// with 360000 without changing it.
    /// </summary>
    public virtual void ProcessGameEvent(SaveStatAccumulatorEvent _event)
    {
        if (Steamworks.SteamInterface == null)
        {
            return;
        }
        if (_event.statCode == "DungeonTime")
        {
            int check = 0;
            if (Steamworks.SteamInterface.Stats.GetStat("DungeonTime", out check))
            {
                if(check >= 360000)
                {
                    RegisterAchievement("ACHIEVEMENT_PLAYTIME");
                }
            }
            else
            {
                Debug.Log("Error finding achievement-related int value");
            }
        }
    }

    /// <summary>
    /// Counts the conversion only when it is the item just taken from a spent shop. The stat is
    /// incremented and then read back, so the tenth conversion, or any later one, reaches
    /// RegisterAchievement.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        if(convertingShop == _event.item)
        {
            // Returning here leaves convertingShop set, so the item stays remembered until a move
            // or damage event clears it.
            if (Steamworks.SteamInterface == null)
            {
                return;
            }
            IncreaseAchievementStat("BoughtConvert", 1);
            int check = 0;
            if (Steamworks.SteamInterface.Stats.GetStat("BoughtConvert", out check))
            {
                if (check >= 10)
                {
                    RegisterAchievement("ACHIEVEMENT_BUYCONVERT");
                }
            }
            else
            {
                Debug.Log("Error finding achievement-related int value");
            }
            // Clearing here stops one purchase from being counted twice.
            convertingShop = null;
        }
    }

    /// <summary>
    /// Any move breaks the pickup-then-convert sequence.
    /// </summary>
    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        convertingShop = null;
    }

    /// <summary>
    /// Copies likeStrings and removes every key found among the codex entries. An empty copy means
    /// all 44 keys are present; with 43 present, one remains and nothing fires. After success the
    /// theologian flag skips later scans.
    /// </summary>
    public virtual void ProcessGameEvent(CodexAddGodLikeEntryEvent _event)
    {
        if (!theologian)
        {
            // A fresh copy on each call keeps likeStrings intact for the next event.
            List<string> likeList = new List<string>();
            likeList.AddRange(likeStrings);
            foreach (string getCodex in InfoCarrier.GetInfoCarrier().CodexEntries)
            {
                if(likeList.Contains(getCodex))
                {
                    likeList.Remove(getCodex);
                }
            }
            if(likeList.Count == 0)
            {
                theologian = true;
                RegisterAchievement("ACHIEVEMENT_GODCODEX");
            }
        }
    }

    public virtual void ProcessGameEvent(ReportPrepCostEvent _event)
    {
        // Prep spending of 300 or more registers the achievement. No dungeon check applies here.
        if(_event.prepSpending >= 300)
        {
            RegisterAchievement("ACHIEVEMENT_PREPARATIONS");
        }
    }

    /// <summary>
    /// Scans each level-2 or level-3 adventurers guild. filled stays true only if every LockerSlot
    /// holds an item and no LockerSlot_reclaim slot exists. Slot types are matched exactly, so
    /// subclasses are not checked. Each qualifying guild triggers a RegisterAchievement call.
    /// </summary>
    public virtual void ProcessGameEvent(LockerNotifyAchievementEvent _event)
    {
        foreach (BuildingBase checkBuilding in KingdomManager.kingdom.Buildings)
        {
            if (checkBuilding.GetType() == typeof(AdventurersGuild_lvl2) ||
                checkBuilding.GetType() == typeof(AdventurersGuild_lvl3))
            {
                bool filled = true;
                foreach(BuildingSlot checkSlot in checkBuilding.Slots)
                {
                    if(checkSlot.GetType() == typeof(LockerSlot))
                    {
                        LockerSlot checkLocker = checkSlot as LockerSlot;
                        if(checkLocker.Item == null)
                        {
                            filled = false;
                        }
                    }
                    if(checkSlot.GetType() == typeof(LockerSlot_reclaim))
                    {
                        filled = false;
                    }
                }
                if(filled)
                {
                    RegisterAchievement("ACHIEVEMENT_LOCKER");
                }
            }
        }
    }

    /// <summary>
    /// The sponsor check passes if any one of the four level-3 guild types exists. The kingdom
    /// check needs all 16 listed types. Both match exact types, so only the listed level of each
    /// building counts.
    /// </summary>
    void CheckBuildingCompletion()
    {
        if (!sponsorDone)
        {
            foreach (BuildingBase checkBuilding in KingdomManager.kingdom.Buildings)
            {
                if (checkBuilding.GetType() == typeof(AdventurersGuild_lvl3) ||
                    checkBuilding.GetType() == typeof(ThiefDen_lvl3) ||
                    checkBuilding.GetType() == typeof(Church_lvl3) ||
                    checkBuilding.GetType() == typeof(WizardsTower_lvl3))
                {
                    sponsorDone = true;
                }
            }
            if (sponsorDone)
            {
                RegisterAchievement("ACHIEVEMENT_MAXGUILD");
            }
        }
        if (!fullKingdom)
        {
            // Rebuilt on every call because found types are removed from it, and an empty list
            // means every required building exists.
            List<Type> buildingList = new List<Type>();
            {
                buildingList.Add(typeof(AdventurersGuild_lvl3));
                buildingList.Add(typeof(ThiefDen_lvl3));
                buildingList.Add(typeof(Church_lvl3));
                buildingList.Add(typeof(WizardsTower_lvl3));
                buildingList.Add(typeof(Alchemist_lvl2));
                buildingList.Add(typeof(Bank_lvl3));
                buildingList.Add(typeof(Bazaar_lvl3));
                buildingList.Add(typeof(BlackSmith_lvl3));
                buildingList.Add(typeof(DwarfHome_lvl1));
                buildingList.Add(typeof(ElfHome_lvl1));
                buildingList.Add(typeof(HalflingHome_lvl1));
                buildingList.Add(typeof(GnomeHome_lvl1));
                buildingList.Add(typeof(OrcHome_lvl1));
                buildingList.Add(typeof(GoblinHome_lvl1));
                buildingList.Add(typeof(ExplorerGuild_lvl2));
                buildingList.Add(typeof(Witch_lvl3));
            }
            foreach (BuildingBase checkBuilding in KingdomManager.kingdom.Buildings)
            {
                if (buildingList.Contains(checkBuilding.GetType()))
                {
                    buildingList.Remove(checkBuilding.GetType());
                }
            }
            if (buildingList.Count == 0)
            {
                fullKingdom = true;
                RegisterAchievement("ACHIEVEMENT_MAXKINGDOM");
            }
        }
    }

    /// <summary>
    /// Each tier lists 15 quest types that must all appear in CompleteQuests. The tiers are checked
    /// independently, so a later tier can complete while an earlier one has not.
    /// </summary>
    void CheckChallengeCompletion()
    {
        if(!fullBronze)
        {
            List<Type> challengeList = new List<Type>();
            {
                challengeList.Add(typeof(EasyMonkQuest));
                challengeList.Add(typeof(EasyBloodMageQuest));
                challengeList.Add(typeof(EasyFighterQuest));
                challengeList.Add(typeof(EasyBerserkerQuest));
                challengeList.Add(typeof(EasyRogueQuest));
                challengeList.Add(typeof(EasyAssassinQuest));
                challengeList.Add(typeof(EasyPriestQuest));
                challengeList.Add(typeof(EasyPaladinQuest));
                challengeList.Add(typeof(EasyWizardQuest));
                challengeList.Add(typeof(EasyThiefQuest));
                challengeList.Add(typeof(EasySorcererQuest));
                challengeList.Add(typeof(EasyWarlordQuest));
                challengeList.Add(typeof(EasyCrusaderQuest));
                challengeList.Add(typeof(EasyTransmuterQuest));
                challengeList.Add(typeof(EasyTinkerQuest));
            }
            // Duplicates in CompleteQuests do no harm, because each type is removed at most once
            // and Contains guards the removal.
            foreach (Type checkChallenge in KingdomManager.questManager.CompleteQuests)
            {
                if (challengeList.Contains(checkChallenge))
                {
                    challengeList.Remove(checkChallenge);
                }
            }
            if (challengeList.Count == 0)
            {
                fullBronze = true;
                RegisterAchievement("ACHIEVEMENT_BRONZE");
            }
        }
        if (!fullSilver)
        {
            List<Type> challengeList = new List<Type>();
            {
                challengeList.Add(typeof(MonkQuest_02));
                challengeList.Add(typeof(BloodMageQuest_02));
                challengeList.Add(typeof(FighterQuest_02));
                challengeList.Add(typeof(BerserkerQuest_02));
                challengeList.Add(typeof(RogueQuest_02));
                challengeList.Add(typeof(AssassinQuest_01));
                challengeList.Add(typeof(PriestQuest_02));
                challengeList.Add(typeof(PaladinQuest_02));
                challengeList.Add(typeof(WizardQuest_02));
                challengeList.Add(typeof(ThiefQuest_02));
                challengeList.Add(typeof(SorcererQuest_02));
                challengeList.Add(typeof(WarlordQuest_02));
                challengeList.Add(typeof(CrusaderQuest_02));
                challengeList.Add(typeof(TransmuterQuest_02));
                challengeList.Add(typeof(TinkerQuest_02));
            }
            foreach (Type checkChallenge in KingdomManager.questManager.CompleteQuests)
            {
                if (challengeList.Contains(checkChallenge))
                {
                    challengeList.Remove(checkChallenge);
                }
            }
            if (challengeList.Count == 0)
            {
                fullSilver = true;
                RegisterAchievement("ACHIEVEMENT_SILVER");
            }
        }
        if (!fullGold)
        {
            List<Type> challengeList = new List<Type>();
            {
                challengeList.Add(typeof(MonkQuest_03));
                challengeList.Add(typeof(BloodMageQuest_03));
                challengeList.Add(typeof(FighterQuest_03));
                challengeList.Add(typeof(BerserkerQuest_03));
                challengeList.Add(typeof(RogueQuest_03));
                challengeList.Add(typeof(AssassinQuest_03));
                challengeList.Add(typeof(PriestQuest_03));
                challengeList.Add(typeof(PaladinQuest_03));
                challengeList.Add(typeof(WizardQuest_03));
                challengeList.Add(typeof(ThiefQuest_03));
                challengeList.Add(typeof(SorcererQuest_03));
                challengeList.Add(typeof(WarlordQuest_03));
                challengeList.Add(typeof(CrusaderQuest_03));
                challengeList.Add(typeof(TransmuterQuest_03));
                challengeList.Add(typeof(TinkerQuest_03));
            }
            foreach (Type checkChallenge in KingdomManager.questManager.CompleteQuests)
            {
                if (challengeList.Contains(checkChallenge))
                {
                    challengeList.Remove(checkChallenge);
                }
            }
            if (challengeList.Count == 0)
            {
                fullGold = true;
                RegisterAchievement("ACHIEVEMENT_GOLD");
            }
        }
    }

    /// <summary>
    /// Each unlock quest found among completed quests fires once, behind its own flag. The goat
    /// unlock instead checks for a GoatGlade_lvl1 building.
    /// </summary>
    void CheckClassUnlocks()
    {
        foreach (Type checkChallenge in KingdomManager.questManager.CompleteQuests)
        {
            if (checkChallenge == typeof(HalfDragonQuest) && !unlockedDragon)
            {
                unlockedDragon = true;
                RegisterAchievement("ACHIEVEMENT_HALFDRAGON");
            }
            if (checkChallenge == typeof(VampireClassQuest) && !unlockedVamp)
            {
                unlockedVamp = true;
                RegisterAchievement("ACHIEVEMENT_VAMPIRE");
            }
            if (checkChallenge == typeof(GorgonClassQuest) && !unlockedGorgon)
            {
                unlockedGorgon = true;
                RegisterAchievement("ACHIEVEMENT_GORGON");
            }
        }
        if (!unlockedGoat)
        {
            foreach (BuildingBase checkBuilding in KingdomManager.kingdom.Buildings)
            {
                if (checkBuilding.GetType() == typeof(GoatGlade_lvl1))
                {
                    unlockedGoat = true;
                    RegisterAchievement("ACHIEVEMENT_GOATPERSON");
                }
            }
        }
    }

    /// <summary>
    /// Runs all completion checks on every state change. They share no state, so their order does
    /// not matter.
    /// </summary>
    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        CheckBuildingCompletion();
        CheckChallengeCompletion();
        CheckClassUnlocks();
    }

    /// <summary>
    /// Fewer than 50 wasted tiles in a standard dungeon registers the achievement. 50 itself does
    /// not.
    /// </summary>
    public virtual void ProcessGameEvent(RecordTileWasteEvent _event)
    {
        if (IsStandardDungeon())
        {
            if (_event.wasteNum < 50)
            {
                RegisterAchievement("ACHIEVEMENT_TILEWASTE");
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerPoisonCureEvent _event)
    {
        // Repeated cure types are ignored, so only a new type can raise the count. The count
        // reaches exactly 5 once, on the fifth distinct type.
        if(!cureMethods.Contains(_event.cureType))
        {
            cureMethods.Add(_event.cureType);
            if(cureMethods.Count == 5)
            {
                RegisterAchievement("ACHIEVEMENT_POISONCURE");
            }
        }
    }

    /// <summary>
    /// Adds the event's damage to the BlockedRegen stat, then reads the stored total back. For
    /// example, 980 plus 30 gives 1010, which reaches the 1000 threshold.
    /// </summary>
    public virtual void ProcessGameEvent(RecordEnemyRegenLossEvent _event)
    {
        if (Steamworks.SteamInterface == null)
        {
            return;
        }
        IncreaseAchievementStat("BlockedRegen", _event.damage);
        int check = 0;
        if (Steamworks.SteamInterface.Stats.GetStat("BlockedRegen", out check))
        {
            if(check>=1000)
            {
                RegisterAchievement("ACHIEVEMENT_BLOCKREGEN");
            }
        }
        else
        {
            Debug.Log("Error finding achievement-related int value");
        }
    }

    /// <summary>
    /// There is no guard flag, so every event in a standard dungeon calls RegisterAchievement,
    /// which ignores repeats.
    /// </summary>
    public virtual void ProcessGameEvent(RecordAchieveHealthEvent _event)
    {
        if(IsStandardDungeon())
        {
            RegisterAchievement("ACHIEVEMENT_HEALTH");
        }
    }

    /// <summary>
    /// achievedDamage limits the Steam lookup to the first qualifying event.
    /// </summary>
    public virtual void ProcessGameEvent(RecordAchieveDamageEvent _event)
    {
        if (IsStandardDungeon() && !achievedDamage)
        {
            achievedDamage = true;
            RegisterAchievement("ACHIEVEMENT_DAMAGE");
        }
    }

    public virtual void ProcessGameEvent(RecordAchieveManaEvent _event)
    {
        if (IsStandardDungeon())
        {
            RegisterAchievement("ACHIEVEMENT_MANA");
        }
    }

    /// <summary>
    /// Only a new god type grows usedGods, so the counts 2 and 4 are each reached once. The two
    /// Debug.Log calls print the god type and the running count.
    /// </summary>
    public virtual void ProcessGameEvent(RecordGodBoonEvent _event)
    {
        Debug.Log(_event.god.GetType());
        if(!usedGods.Contains(_event.god.GetType()))
        {
            usedGods.Add(_event.god.GetType());
            if(usedGods.Count == 2)
            {
                RegisterAchievement("ACHIEVEMENT_TWOGODS");
            }
            if(usedGods.Count == 4)
            {
                RegisterAchievement("ACHIEVEMENT_FOURGODS");
            }
        }
        Debug.Log(usedGods.Count);
    }

    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        // Only glyph knockback removals in standard dungeons count. The counter is not reset here,
        // so hits from different dungeons add up.
        if(IsStandardDungeon() && _event.glyphKnock)
        {
            knockWallCount++;
            if (knockWallCount == 10)
            {
                RegisterAchievement("ACHIEVEMENT_KNOCKBACK");
            }
        }
    }

    /// <summary>
    /// All three effects must be active on the player at once. After success roboCop skips further
    /// checks.
    /// </summary>
    public virtual void ProcessGameEvent(TestRoboCopEvent _event)
    {
        EffectManager playerEffect = GameManager.player.Effects;
        if(!roboCop && playerEffect.CheckEffect(typeof(MightEffect)) && playerEffect.CheckEffect(typeof(DeathProtectionEffect)) && playerEffect.CheckEffect(typeof(StoneSkinEffect)))
        {
            roboCop = true;
            RegisterAchievement("ACHIEVEMENT_ROBOCOP");
        }
    }

    /// <summary>
    /// Counts every conversion bonus, with no dungeon check. The achievement fires on exactly the
    /// sixth.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        convertCount++;
        if(convertCount == 6)
        {
            RegisterAchievement("ACHIEVEMENT_CONVERSIONS");
        }
    }

    /// <summary>
    /// Stores the enemy's level only if it still grants experience. Otherwise -1 ensures the next
    /// experience event cannot qualify.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            petrifyExp = _event.enemy.Level;
        }
        else
        {
            petrifyExp = -1;
        }
    }

    /// <summary>
    /// Experience tied to an enemy must exceed twice the petrified level. For example, petrifyExp 4
    /// with 9 experience qualifies, while 8 does not. Any enemy experience event then resets
    /// petrifyExp, so only the first one after a petrify is tested; events with no enemy leave it
    /// pending.
    /// </summary>
    public virtual void ProcessGameEvent(ExperienceEvent _event)
    {
        if (_event.enemy != null)
        {
            if (petrifyExp > 0 && _event.experience > petrifyExp * 2 && IsStandardDungeon())
            {
                RegisterAchievement("ACHIEVEMENT_PETRIFY");
            }
            petrifyExp = -1;
        }
    }

    /// <summary>
    /// Runs several independent checks on each death, each gated by IsStandardDungeon where it
    /// applies.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if(_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && IsStandardDungeon())
        {
            slowCount++;
            if(slowCount == 5)
            {
                RegisterAchievement("ACHIEVEMENT_POPCORN");
            }
        }
        // Killing an enemy that gives no experience cancels a pending petrify check.
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            petrifyExp = -1;
        }
        // Confirmed here means the boss was hit at level 10, was tracked when the player levelled
        // up, and was not back at full health at any reveal in between.
        if (bossCannonListConfirm.Contains(_event.enemy) && IsStandardDungeon())
        {
            RegisterAchievement("ACHIEVEMENT_LEVELCANNON");
        }
        // A mark that is still set means no clearing hit landed between the burn marker and this
        // death.
        if (burnedEnemy != null)
        {
            if (burnedEnemy == _event.enemy && IsStandardDungeon())
            {
                RegisterAchievement("ACHIEVEMENT_BURNKILL");
            }
        }
        // The enemy must be at least one level above the player and at most level 10, and each
        // further step of two levels adds a tier. For example, a level-3 player killing a level-8
        // enemy (5 above) registers ONE, THREE and FIVE. A level-1 player killing a level-10 enemy
        // gets all five tiers.
        if(_event.enemy.Level >= GameManager.player.Level+1 && _event.enemy.Level <= 10 && IsStandardDungeon())
        {
            RegisterAchievement("ACHIEVEMENT_KILLSTRONGER_ONE");
            if (_event.enemy.Level >= GameManager.player.Level + 3)
            {
                RegisterAchievement("ACHIEVEMENT_KILLSTRONGER_THREE");
                if (_event.enemy.Level >= GameManager.player.Level + 5)
                {
                    RegisterAchievement("ACHIEVEMENT_KILLSTRONGER_FIVE");
                    if (_event.enemy.Level >= GameManager.player.Level + 7)
                    {
                        RegisterAchievement("ACHIEVEMENT_KILLSTRONGER_SEVEN");
                        if (_event.enemy.Level >= GameManager.player.Level + 9)
                        {
                            RegisterAchievement("ACHIEVEMENT_KILLSTRONGER_NINE");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes bosses at full health from both lists. They are gathered into cannonRemove first
    /// because removing from a List inside its own foreach throws InvalidOperationException.
    /// </summary>
    void DisqualifyCannons()
    {
        List<EnemyBase> cannonRemove = new List<EnemyBase>();
        foreach(EnemyBase cannonCheck in bossCannonList)
        {
            if(cannonCheck.Health >= cannonCheck.HealthMax)
            {
                cannonRemove.Add(cannonCheck);
            }
        }
        foreach(EnemyBase removeEnemy in cannonRemove)
        {
            bossCannonList.Remove(removeEnemy);
        }
        cannonRemove = new List<EnemyBase>();
        foreach (EnemyBase cannonCheck in bossCannonListConfirm)
        {
            if (cannonCheck.Health >= cannonCheck.HealthMax)
            {
                cannonRemove.Add(cannonCheck);
            }
        }
        foreach (EnemyBase removeEnemy in cannonRemove)
        {
            bossCannonListConfirm.Remove(removeEnemy);
        }
    }

    /// <summary>
    /// Only bosses of exactly level 10 are tracked, each at most once.
    /// </summary>
    void CheckForCannon(EnemyBase _enemy)
    {
        if(_enemy.Level == 10 && _enemy.IsBoss && !bossCannonList.Contains(_enemy))
        {
            bossCannonList.Add(_enemy);
        }
    }

    /// <summary>
    /// Skipped in puzzle dungeons. Resistance counts as broken when a remembered magic or physical
    /// resist is gone, or when the physical resist percentage is at or below the player's pierce
    /// percent. For example, resist 30 with pierce 30 breaks it, while pierce 25 does not. sub
    /// stays 0 without a pierce effect.
    /// </summary>
    void CheckForIrresistible(EnemyBase _enemy)
    {
        if(InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            return;
        }
        if(_enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)) && !phyResists.Contains(_enemy))
        {
            phyResists.Add(_enemy);
        }
        if (_enemy.Effects.CheckEffect(typeof(MagicResistEffect)) && !magResists.Contains(_enemy))
        {
            magResists.Add(_enemy);
        }
        int sub = 0;
        if (GameManager.player.Effects.CheckEffect(typeof(PhysicalPierceEffect)))
        {
            sub = ((PhysicalPierceEffect)GameManager.player.Effects.GetEffectInstance(typeof(PhysicalPierceEffect))).piercePercent;
        }
        bool breakResistance = false;
        if(magResists.Contains(_enemy) && !_enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            breakResistance = true;
        }
        if (phyResists.Contains(_enemy) && !_enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
        {
            breakResistance = true;
        }
        if (phyResists.Contains(_enemy) && _enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)) &&
            ((PhysicalResistEffect)_enemy.Effects.GetEffectInstance(typeof(PhysicalResistEffect))).resistancePercentage <= sub)
        {
            breakResistance = true;
        }
        if(breakResistance)
        {
            RegisterAchievement("ACHIEVEMENT_RESISTANCEBREAK");
        }
    }

    /// <summary>
    /// Each reveal prunes fully healed bosses from both cannon lists.
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        DisqualifyCannons();
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        // Any melee hit cancels a pending shop conversion.
        convertingShop = null;
        if (burnedEnemy != null)
        {
            // A melee hit on the marked enemy means a later death no longer counts as a burn kill.
            if (burnedEnemy == _event.enemy)
            {
                burnedEnemy = null;
            }
        }
        CheckForCannon(_event.enemy);
        CheckForIrresistible(_event.enemy);
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        convertingShop = null;
        if (burnedEnemy != null)
        {
            if (burnedEnemy == _event.enemy)
            {
                // The first spell hit after marking only uses up ignoreForBurn. A second spell hit
                // on the same enemy clears the mark.
                if(ignoreForBurn)
                {
                    ignoreForBurn = false;
                }
                else
                {
                    burnedEnemy = null;
                }
            }
        }
        CheckForCannon(_event.enemy);
        CheckForIrresistible(_event.enemy);
    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // Knockback clears a pending conversion and the burn mark the same way a melee hit does,
        // and it also tracks cannons and resists.
        convertingShop = null;
        if (burnedEnemy != null)
        {
            if (burnedEnemy == _event.enemy)
            {
                burnedEnemy = null;
            }
        }
        CheckForCannon(_event.enemy);
        CheckForIrresistible(_event.enemy);
    }

    /// <summary>
    /// A new marker replaces any earlier mark and re-arms the one-hit allowance.
    /// </summary>
    public virtual void ProcessGameEvent(BurnSetMarkerEvent _event)
    {
        burnedEnemy = _event.enemy;
        ignoreForBurn = true;
    }

    /// <summary>
    /// Promotes every tracked level-10 boss to confirmed, skipping those already confirmed. Entries
    /// stay in bossCannonList too.
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        foreach (EnemyBase checkCannon in bossCannonList)
        {
            if (!bossCannonListConfirm.Contains(checkCannon))
            {
                bossCannonListConfirm.Add(checkCannon);
            }
        }
    }
}
