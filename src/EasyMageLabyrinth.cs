/*
 * Defines four easy class-introduction dungeons, along with their bosses, enemy variants, event
 * handlers, quests and one map building. Each dungeon constructor sets enemy bounds, toughness,
 * boss type and music. Build then calls the base, replaces enemy types where needed, generates the
 * level and registers a handler that changes enemies as events arrive. PopulatePickups first lets
 * the base fill itemList, then removes or swaps chosen spawn events. Each quest asks for one clear
 * of its dungeon and queues follow-up quests when it completes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EasyTransmuterDungeon : DungeonBuilderBase
{
    /// <summary>
    /// Enemy strength is scaled by 0.9 for health and damage, trophies are off, and the song lists
    /// are cleared before one track is added to each, so only the desert intro and loop are queued.
    /// </summary>
    public EasyTransmuterDungeon() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.9f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        bossTypeList.Add(typeof(EasyTransmuterBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("DesertIntro");
        normalSongList.Clear();
        normalSongList.Add("DesertLoop");
    }

    /// <summary>
    /// The base Build runs first, then the level is generated with a desert tileset. The handler is
    /// registered last, so every enemy spawned after that point becomes cowardly.
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 6, 15, true), new DesertTileset(), _isRoot);
        EventManager.AddHandler(new EasyTransmuterHandler());
    }

    /// <summary>
    /// No altars are placed in this dungeon.
    /// </summary>
    protected override void PlaceAltars() {
        return;
    }
    /// <summary>
    /// No shops are placed in this dungeon.
    /// </summary>
    public override void PlaceShops() {
        return;
    }
    /// <summary>
    /// Collects the items in a temporary list and removes them afterwards, because removing from
    /// itemList inside its own foreach would throw. The test uses GetType() equality, so only
    /// events whose exact type is GoldSpawnEvent are removed, and subclasses stay in the list.
    /// </summary>
    public override void PopulatePickups() {
        base.PopulatePickups();
        List<SpawnPickupEventBase> tempList = new List<SpawnPickupEventBase>();
        foreach(SpawnPickupEventBase sp in itemList) {
            if (sp.GetType() == typeof(GoldSpawnEvent)) {
                tempList.Add(sp);
            }
        }
        foreach(SpawnPickupEventBase sp in tempList) {
            itemList.Remove(sp);
            if (sp is ItemSpawnEvent && ((ItemSpawnEvent)sp).item.GetType() == typeof(ManaPotionItem)) {
                AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(HealthPotionItem)));
            }
            if (sp.GetType() == typeof(ManaSpawnEvent)) {
                AddItemEvent(typeof(AttackSpawnEvent));
            }
        }
    }
}

/// <summary>
/// Listens only for EnemySpawnEvent, and adds CowardlyEffect to the enemy that now stands on the
/// event's grid cell.
/// </summary>
public class EasyTransmuterHandler : GameEventHandler {
	bool triggered;
    EnemyBase boss;
    GridPos stairPos;

	/// <summary>
	/// Passes 5 to the GameEventHandler constructor, and only events whose type is in typeList are
	/// listened for.
	/// </summary>
	public EasyTransmuterHandler() : base(5) {
		typeList.Add(typeof(EnemySpawnEvent));
    }

	public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        enemy.Effects.AddEffect(typeof(CowardlyEffect));

	}
}

/// <summary>
/// Hidden quest for the Transmuter class that pays 150 on one clear of EasyTransmuterDungeon.
/// </summary>
public class EasyTransmuterQuest : VictoryQuestBase {

    public EasyTransmuterQuest() {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassTransmuter));
        reward = 150;

        dungeonGoal.Add(typeof(EasyTransmuterDungeon), 1);

        // Two QuestQueueEvent completions are added in this order, so TransmuterQuest_02 is queued
        // before TransmuterQuest_03_Intro.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(TransmuterQuest_02));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(TransmuterQuest_03_Intro));

        name = TextManager.getTextManager().GetText("Quest_EasyTransmuter_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyTransmuter_Description");
    }

    /// <summary>
    /// Builds a toast with a single text panel holding the completion string, and posts it through
    /// EventManager as a UIToastAddEvent.
    /// </summary>
    public override void DoCompletionToast() {
        List<ToastInfoPanelBase> infoPanelList = new List<ToastInfoPanelBase>();
        infoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyTransmuter_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanelList)));
    }
}

public class EasyWarlockBoss : EnemyBoss
{
    /// <summary>
    /// Adds MagicDamageEffect and sets WarlockHead as the drop item.
    /// </summary>
    public EasyWarlockBoss(int _level) : base(_level) {
        description = textManager.GetText("EnemyBossDescription_BronzeBerserker");
        location = textManager.GetText("EnemyBossLocation_BronzeBerserker");
        name = textManager.GetText("EnemyBossName_EasyWarlock");
        speech = textManager.GetText("EnemyBossSpeech_EasyWarlock");
        spriteNumber = 5124;
        dropItem = new WarlockHead();
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    /// <summary>
    /// Doubles the maximum health, then sets current health to that value so the boss starts full.
    /// For example, 40 becomes 80/80.
    /// </summary>
    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }

    /// <summary>
    /// The cast to int truncates, so a damage of 7 becomes (int)10.5 = 10.
    /// </summary>
    protected override void SetupDamage() {
        base.SetupDamage();
        Damage = (int)(Damage * 1.5);
    }
}

public class EasyWarlordDungeon : DungeonBuilderBase
{

    /// <summary>
    /// The boss is GoatBoss, and the starter music replaces the default lists.
    /// </summary>
    public EasyWarlordDungeon() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.6f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        bossTypeList.Add(typeof(GoatBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("StarterIntro");
        normalSongList.Clear();
        normalSongList.Add("StarterLoop");
    }

    /// <summary>
    /// enemyTypeList is cleared after base.Build and refilled before BuildLevel, so the island
    /// level uses only the two Warlord variants and Goblin. The island generator receives fixed
    /// arguments: 20, 20, 3f, 4f, true, true, 0 and false.
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(EasyWarlordGorgon));
        enemyTypeList.Add(typeof(EasyWarlordGoat));
        enemyTypeList.Add(typeof(Goblin));
        BuildLevel(_gridManager, new IslandGenerator(20, 20, 3f, 4f, true, true, 0, false), new DungeonTileset(), _isRoot);
        EventManager.AddHandler(new EasyWarlordHandler());
    }

    protected override void PlaceAltars() {
        return;
    }

    /// <summary>
    /// The scan keeps two kinds of events, each of exact type ItemSpawnEvent: those carrying a
    /// HealthPotionItem, and those carrying any strict subclass of GlyphItem. Both kinds are
    /// removed from itemList. Each health potion is then replaced by a mana potion event, while
    /// glyph items are dropped with no replacement. The removal happens in a second loop so that
    /// itemList is never changed during its own enumeration.
    /// </summary>
    public override void PopulatePickups() {
        base.PopulatePickups();
        List<SpawnPickupEventBase> tempList = new List<SpawnPickupEventBase>();
        foreach (SpawnPickupEventBase sp in itemList) {
            if (sp.GetType() == typeof(ItemSpawnEvent)) {
                if (((ItemSpawnEvent)sp).item.GetType() == typeof(HealthPotionItem)) {
                    tempList.Add(sp);
                }
                if (((ItemSpawnEvent)sp).item.GetType().IsSubclassOf(typeof(GlyphItem))) {
                    tempList.Add(sp);
                }
            }
        }
        foreach (SpawnPickupEventBase sp in tempList) {
            itemList.Remove(sp);
            if (((ItemSpawnEvent)sp).item.GetType() == typeof(HealthPotionItem)) {
                AddItemEvent(typeof(ItemSpawnEvent), MakeTypeChooser(typeof(ManaPotionItem)));
            }
        }
    }
}

/// <summary>
/// Map entry for the easy Warlord dungeon: its name, description, the dungeon builder instance and
/// its position on the map.
/// </summary>
public class EasyWarlordDungeon_Building : DungeonBuildingBase
{
    public EasyWarlordDungeon_Building() {
        name = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Desc");
        dungeon = new EasyWarlordDungeon();
        mapPos = new Vector2(13.3f, 8.0f);
    }
}

public class EasyWarlordGoat : EnemyBase
{
    /// <summary>
    /// MagicResistEffect is built with the arguments 25 and 100.
    /// </summary>
    public EasyWarlordGoat(int _level) : base(_level) {
        name = textManager.GetText("EnemyName_EasyWarlordGoat");
        spriteNumber = 5120;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100));
    }

    /// <summary>
    /// Damage is scaled by 1.5 and truncated, so 5 becomes 7.
    /// </summary>
    protected override void SetupDamage() {
        base.SetupDamage();
        Damage = (int)(Damage * 1.5f);
    }

    /// <summary>
    /// Health is halved with truncation, then refilled to the new maximum. For example, 15 becomes
    /// 7/7.
    /// </summary>
    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.5f);
        Health = HealthMax;
    }
}

public class EasyWarlordGorgon : EnemyBase
{
    /// <summary>
    /// The gorgon gets FirstStrikeEffect and a DeathGazeStrikeEffect built with the argument 1.
    /// </summary>
    public EasyWarlordGorgon(int _level) : base(_level) {
        name = textManager.GetText("EnemyName_Gorgon");
        spriteNumber = 5132;
        effects.AddEffect(typeof(FirstStrikeEffect)); 
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1));
    }

    /// <summary>
    /// Health is halved with truncation and then refilled to the new maximum, as for the goat.
    /// </summary>
    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.5f);
        Health = HealthMax;
    }
}

/// <summary>
/// Reapplies death protection whenever the player levels up or the level number changes.
/// </summary>
public class EasyWarlordHandler : GameEventHandler {

    public EasyWarlordHandler() : base(10) {
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
    }

    void ApplyProtection() {
        // Gives death protection to everthing on the map on levelup.
        foreach (GridLevel gtl in GameManager.gridManager.GridStack) {
            // Checks every cell of every level in GridStack. The IsSubclassOf test skips
            // subclasses of PlantBase but not PlantBase itself. CheckEffect stops the effect from
            // being added twice to an enemy that already has it.
            for (int x = 0; x < gtl.xBlocks; x++) {
                for (int y = 0; y < gtl.yBlocks; y++) {
                    EnemyBase enemy = gtl.GetEnemy(x, y);
                    if (enemy != null && !enemy.GetType().IsSubclassOf(typeof(PlantBase))) {
                        if (!enemy.Effects.CheckEffect(typeof(DeathProtectionEffect))) {
                            enemy.Effects.AddEffect(typeof(DeathProtectionEffect));
                        }
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event) {
        ApplyProtection();
    }
    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event) {
        ApplyProtection();
    }
}

/// <summary>
/// Hidden Warlord-class quest that pays 350 on one clear of EasyWarlordDungeon and queues
/// WarlordQuest_02_Intro.
/// </summary>
public class EasyWarlordQuest : VictoryQuestBase {

    public EasyWarlordQuest() {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassWarlord));
        prepListBan = false;
        reward = 350;

        dungeonGoal.Add(typeof(EasyWarlordDungeon), 1);

        AddCompletionEvent(typeof(QuestQueueEvent), typeof(WarlordQuest_02_Intro));

        name = TextManager.getTextManager().GetText("Quest_EasyWarlord_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Desc");

    }

    public override void DoCompletionToast() {
        List<ToastInfoPanelBase> infoPanelList = new List<ToastInfoPanelBase>();
        infoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyWarlord_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanelList)));
    }
}

public class EasyWizardBoss : EnemyBoss
{
    /// <summary>
    /// Adds BerserkerEffect with 0.5f and PhysicalResistEffect with 75 and 100, and sets BanditHead
    /// as the drop item.
    /// </summary>
    public EasyWizardBoss(int _level) : base(_level) {
        description = textManager.GetText("EnemyBossDescription_BronzeWizard");
        location = textManager.GetText("EnemyBossLocation_BronzeWizard");
        name = textManager.GetText("EnemyBossName_EasyWizard");
        speech = textManager.GetText("EnemyBossSpeech_EasyWizard");
        spriteNumber = 5134;
        dropItem = new BanditHead();
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75, 100));
    }

    /// <summary>
    /// Health is scaled by 1.25 with truncation and then refilled, so 10 becomes 12/12.
    /// </summary>
    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
}

public class EasyWizardDungeon : DungeonBuilderBase
{
    /// <summary>
    /// bossLevel is fixed at 8 for EasyWizardBoss, and the jungle tracks replace the music lists.
    /// </summary>
    public EasyWizardDungeon() {
        enemyLowerBound = 0.9f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 0.9f;
        enemyDamageToughness = 0.9f;
        bossLevel = 8;
        bossTypeList.Add(typeof(EasyWizardBoss));
        trophyDrops = false;
        difficultyRating = Difficulty.Easy;
        introSongList.Clear();
        introSongList.Add("JungleIntro");
        normalSongList.Clear();
        normalSongList.Add("JungleLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // BerserkerEnemy is added twice, so it appears twice among the five entries. The fort
        // generator and swamp tileset then build the level.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(BerserkerEnemy));
        enemyTypeList.Add(typeof(BerserkerEnemy));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Goblin));
        BuildLevel(_gridManager, new EasyWizardFortGenerator(), new SwampRuinTileset(), _isRoot);
        EventManager.AddHandler(new EasyWizardHandler());
    }

    protected override void PlaceAltars() {
        return;
    }

    /// <summary>
    /// Replaces the pool the base set up with exactly these seven glyph types, and sets glyphNumber
    /// to 7 to match the pool size.
    /// </summary>
    public override void SetGlyphs() {
        base.SetGlyphs();
        glyphPool = new List<Type>() {
            typeof(MightGlyph),
            typeof(SwapGlyph), typeof(RevealGlyph), typeof(WallBlastGlyph),
            typeof(KnockBackGlyph), typeof(FirstStrikeGlyph), typeof(PetrifyGlyph),
        };
        glyphNumber = 7;
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound) {

        // Assigning Flags replaces any other flags on cell (1,9) with Destructible alone. The
        // WallAddEvent then places a wall there, and the WeakWall signpost later stands near it at
        // (1,11).
        myGrid.terrain[1, 9].Flags = GridFlags.Destructible;
        EventManager.AddEvent(new WallAddEvent(myGrid, new GridPos(1, 9)));

        // Two level-10 berserkers are placed by hand at (9,10) and (10,10). Each cell is OR-ed
        // with Occupied first, and this happens before base.PlaceEnemies, so those cells already
        // carry the flag when the random placement runs.
        GridPos pos = new GridPos(9, 10);
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy), 10, myGrid, pos, null));

        pos = new GridPos(10, 10);
        myGrid.SetGridFlags(pos, myGrid.GetGridFlags(pos) | GridFlags.Occupied);
        EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy), 10, myGrid, pos, null));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    public override void PopulatePickups() {
        base.PopulatePickups();
        // Change attack events to mana
        List<SpawnPickupEventBase> tempList = new List<SpawnPickupEventBase>();
        // Every event of exact type AttackSpawnEvent is removed and replaced one-for-one with a
        // ManaSpawnEvent. For example, three attack pickups become three mana pickups.
        foreach (SpawnPickupEventBase sp in itemList) {
            if (sp.GetType() == typeof(AttackSpawnEvent)) {
                tempList.Add(sp);
            }
        }
        foreach (SpawnPickupEventBase sp in tempList) {
            itemList.Remove(sp);
            if (sp.GetType() == typeof(AttackSpawnEvent)) {
                AddItemEvent(typeof(ManaSpawnEvent));
            }
        }
    }

    /// <summary>
    /// Four signposts with fixed text keys are placed at set cells before the base finalisation
    /// runs.
    /// </summary>
    protected override void FinalisePickups() {
        // Add pickups
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_EasyWizard_Intro") }, new GridPos(18, 11));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_EasyWizard_FrontGate") }, new GridPos(10, 12));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_EasyWizard_WeakWall") }, new GridPos(1, 11));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_EasyWizard_KillHint") }, new GridPos(9, 15));

        base.FinalisePickups();
    }
}
