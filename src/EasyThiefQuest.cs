/*
 * Defines the easy thief run: a quest with its class and race lists, reward and follow-up quest, a
 * generator that writes a hand-made 14 by 14 grid of cell flags, and an event handler that reacts
 * to boss spawns, potions, bandit hits and deaths. The quest's goal points at EasyThiefDungeon,
 * and its completion event carries ThiefQuest_02. The handler's speech bubbles each show at most
 * once per handler instance, guarded by three flags, except the treasure message, which has no
 * guard. All player-facing text is looked up through TextManager by key.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Quest whose settings are all fixed in the constructor; the only behaviour it overrides is the
/// completion toast.
/// </summary>
public class EasyThiefQuest : VictoryQuestBase
{
    /// <summary>
    /// Inherited fields are assigned directly; name and description are resolved to plain strings
    /// here once, so they keep the text TextManager returned at construction time.
    /// </summary>
    public EasyThiefQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;

        // Each list gets exactly one entry, ClassThief and RaceHuman, and forceMale is set further
        // down alongside the goal and completion event.
        classList.Add(typeof(ClassThief));
        raceList.Add(typeof(RaceHuman));

        // The dungeon goal maps EasyThiefDungeon to a count of 1, and the completion event
        // receives typeof(ThiefQuest_02) packed into an object array as its single argument.
        reward = 150;
        dungeonGoal.Add(typeof(EasyThiefDungeon), 1);
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ThiefQuest_02) });
        forceMale = true;

        name = TextManager.getTextManager().GetText("Quest_EasyThief_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyThief_Description");
    }

    /// <summary>
    /// Builds a one-panel toast: a single text panel with the completion message, wrapped in a
    /// ToastQuestPanel tied to this quest, then handed to EventManager inside a UIToastAddEvent
    /// rather than shown directly.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoList = new List<ToastInfoPanelBase>();
        toastInfoList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyThief_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoList)));
    }
}

/// <summary>
/// Generator that writes one fixed layout instead of computing one: every cell of the 14 by 14 grid
/// gets an explicit flag.
/// </summary>
public class EasyThiefGenerator : GeneratorBase
{
    public EasyThiefGenerator()
        : base()
    {
        // These sizes must match the cells written in Generate, columns 0 to 13 and rows 0 to 13,
        // 196 cells in all; enlarging them without adding calls would leave the new cells in
        // whatever state ResetGrid leaves.
        xBlocks = 14;
        yBlocks = 14;
    }

    /// <summary>
    /// Returns (0, 0) as the merge position regardless of what the base generator computed.
    /// </summary>
    public override GridPos Generate(GridLevel _gridLevel)
    {
        // base.Generate still runs for its side effects, but its returned position is overwritten
        // on the next line. Every later write goes through the inherited gridLevel field, not the
        // _gridLevel parameter.
        GridPos mergePos = base.Generate(_gridLevel);

        mergePos = new GridPos(0, 0);

        // ResetGrid comes after base.Generate, so the hand-written flags below start from the
        // reset state rather than from the base layout.
        gridLevel.ResetGrid();
                        
        // Rows run y = 0 to 13 and, within each row, x = 0 to 13; each call assigns one flag to
        // one cell, and each cell is written exactly once.
        gridLevel.SetGridFlags(new GridPos(0, 0), GridFlags.Passable); //y=0
        gridLevel.SetGridFlags(new GridPos(1, 0), GridFlags.Passable);
        // Column 2 is Flyable in rows 0 and 1 and nowhere else; these two are the only Flyable
        // cells in the grid.
        gridLevel.SetGridFlags(new GridPos(2, 0), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 0), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 1), GridFlags.Passable); //y=1
        gridLevel.SetGridFlags(new GridPos(1, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 1), GridFlags.Flyable);
        gridLevel.SetGridFlags(new GridPos(3, 1), GridFlags.Passable);
        // (4, 1) and (12, 1) are lone Destructible cells; besides them and the Flyable cell at x =
        // 2, rows 0 and 1 are all Passable.
        gridLevel.SetGridFlags(new GridPos(4, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 1), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 1), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 1), GridFlags.Passable);
        // Row 2 holds the only UnitPlaceable cells in the map, columns 0 to 2, the same x range as
        // the Flyable pair at x = 2 in rows 0 and 1.
        gridLevel.SetGridFlags(new GridPos(0, 2), GridFlags.UnitPlaceable);//y=2
        gridLevel.SetGridFlags(new GridPos(1, 2), GridFlags.UnitPlaceable);
        gridLevel.SetGridFlags(new GridPos(2, 2), GridFlags.UnitPlaceable);
        gridLevel.SetGridFlags(new GridPos(3, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 2), GridFlags.Passable);
        // (7, 2) starts a Destructible group that continues with (6, 3), (7, 3), (8, 3) and (7,
        // 4), a plus shape centred on (7, 3).
        gridLevel.SetGridFlags(new GridPos(7, 2), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 2), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 3), GridFlags.Passable);//y=3
        gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 3), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(9, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 3), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 4), GridFlags.Passable);//y=4
        gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable);
        // (2, 4), the row 5 run (1, 5) to (3, 5), and (2, 6) form a second Destructible plus,
        // centred on (2, 5).
        gridLevel.SetGridFlags(new GridPos(2, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 4), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(8, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 4), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 5), GridFlags.Passable);//y=5
        gridLevel.SetGridFlags(new GridPos(1, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 5), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(4, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 5), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 6), GridFlags.Passable);//y=6
        gridLevel.SetGridFlags(new GridPos(1, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(3, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 6), GridFlags.Passable);
        // (11, 6), the row 7 run (10, 7) to (12, 7), and (11, 8) form a third Destructible plus,
        // centred on (11, 7).
        gridLevel.SetGridFlags(new GridPos(11, 6), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 6), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 7), GridFlags.Passable);//y=7
        gridLevel.SetGridFlags(new GridPos(1, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 7), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(13, 7), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 8), GridFlags.Passable);//y=8
        gridLevel.SetGridFlags(new GridPos(1, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 8), GridFlags.Passable);
        // (5, 8) and (6, 8), the row 9 run (4, 9) to (6, 9), and (5, 10) make a Destructible
        // cluster around (5, 9).
        gridLevel.SetGridFlags(new GridPos(5, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 8), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 8), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 9), GridFlags.Passable);//y=9
        gridLevel.SetGridFlags(new GridPos(1, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(5, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 9), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(7, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 9), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 10), GridFlags.Passable);//y=10
        gridLevel.SetGridFlags(new GridPos(1, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 10), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(6, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 10), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 11), GridFlags.Passable);//y=11
        // (1, 11) is an isolated Destructible cell; all four of its neighbours are Passable.
        gridLevel.SetGridFlags(new GridPos(1, 11), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(2, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(10, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(11, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(12, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 11), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 12), GridFlags.Passable);//y=12
        gridLevel.SetGridFlags(new GridPos(1, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 12), GridFlags.Passable);
        // (10, 12), (11, 12) and the row 13 run (9, 13) to (11, 13) form the last Destructible
        // cluster, on the final row y = 13.
        gridLevel.SetGridFlags(new GridPos(10, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 12), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 12), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(0, 13), GridFlags.Passable);//y=13
        gridLevel.SetGridFlags(new GridPos(1, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(2, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(3, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(4, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(5, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(6, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(7, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(8, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(9, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(10, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(11, 13), GridFlags.Destructible);
        gridLevel.SetGridFlags(new GridPos(12, 13), GridFlags.Passable);
        gridLevel.SetGridFlags(new GridPos(13, 13), GridFlags.Passable);



        // The finished map has 162 Passable, 29 Destructible, 3 UnitPlaceable and 2 Flyable cells;
        // the returned (0, 0) does not depend on that content.
        return mergePos;
    }
}

/// <summary>
/// Listens for four event types and answers with speech bubbles, plus a change to the player when
/// EasyThiefBoss spawns.
/// </summary>
public class EasyThiefHandler : GameEventHandler
{
    /// <summary>
    /// One-shot guards, false by default, so the potion, damage and bandit-kill bubbles each appear
    /// at most once per handler instance; nothing here resets them.
    /// </summary>
    private bool triggerPotion;
    private bool triggerDamage;
    private bool triggerKill;

    public EasyThiefHandler()
        : base(5)
    {
        // Each type added to typeList has a matching ProcessGameEvent overload below.
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(QuaffAnyPotionEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    /// <summary>
    /// Runs for every enemy spawn but only acts when the spawned type is exactly EasyThiefBoss;
    /// there is no guard flag, so another spawn of that boss repeats the changes.
    /// </summary>
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType == typeof(EasyThiefBoss))
        {
            // The new threshold and name are assigned before the two events are added, so both the
            // tab refresh and the zero-amount ExperienceEvent see the changed player.
            GameManager.player.ExpNextLevel = 999;
            GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
            EventManager.AddEvent(new UIRefreshTabPanelsEvent());
            EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
        }
    }

    public virtual void ProcessGameEvent(QuaffAnyPotionEvent _event)
    {
        // triggerPotion is set before the bubble is built, so any potion of any kind shows the
        // message once and never again for this handler.
        if (triggerPotion == false)
        {
            triggerPotion = true;

            string speechString = TextManager.getTextManager().GetText("DungeonSign_EasyThiefPotion");
            string spriteSheetName = "textures/Portraits/Human/Thief";
            // The portrait is the 128 by 128 region at the origin of the Thief sheet, created with
            // 2.0 for both scale arguments; the same sprite setup repeats in every bubble below.
            SpriteBase mySprite = SpriteLoader.GetSpriteLoader().CreateSprite(spriteSheetName, new Vector4(0f,0f,128f,128f), 2.0f, 2.0f);
            // The bubble anchors at the player's cell plus 0.5 on each axis, shifted by the
            // current grid's world position: player at (3, 4) with the grid at (10, -2) gives
            // (13.5, 2.5).
            SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(speechString, mySprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            // The panel is registered through an event rather than shown directly.
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
        }
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        // All three conditions must hold: not yet shown, the hit actually dealt damage, and the
        // attacker's runtime type is exactly EasyThiefBandit, so subclasses of it do not match.
        if (triggerDamage == false && _event.dealsDamage == true && _event.enemy.GetType() == typeof(EasyThiefBandit))
        {
            triggerDamage = true;

            string speechString = TextManager.getTextManager().GetText("DungeonSign_EasyThiefDamage");
            string spriteSheetName = "textures/Portraits/Human/Thief";
            SpriteBase mySprite = SpriteLoader.GetSpriteLoader().CreateSprite(spriteSheetName, new Vector4(0f, 0f, 128f, 128f), 2.0f, 2.0f);
            SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(speechString, mySprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Only bandits of level 3 or higher count: a level 2 EasyThiefBandit death passes without
        // a message and leaves triggerKill false, so a later level 3 kill still shows it.
        if (triggerKill == false && _event.enemy.GetType() == typeof(EasyThiefBandit) && _event.enemy.Level >= 3)
        {
            triggerKill = true;

            string speechString = TextManager.getTextManager().GetText("DungeonSign_EasyThiefKill");
            string spriteSheetName = "textures/Portraits/Human/Thief";
            SpriteBase mySprite = SpriteLoader.GetSpriteLoader().CreateSprite(spriteSheetName, new Vector4(0f, 0f, 128f, 128f), 2.0f, 2.0f);
            SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(speechString, mySprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
        }

        // Separate check, evaluated even when the bandit branch ran: it needs a ThiefTreasure of
        // exactly level 5 and does not read triggerKill, so it shows its message on each such
        // death.
        if (_event.enemy.GetType() == typeof(ThiefTreasure) && _event.enemy.Level == 5)
        {
            // Setting triggerKill here also keeps the bandit-kill message from showing afterwards.
            triggerKill = true;

            string speechString = TextManager.getTextManager().GetText("DungeonSign_EasyThiefTreasure1");
            string spriteSheetName = "textures/Portraits/Human/Thief";
            SpriteBase mySprite = SpriteLoader.GetSpriteLoader().CreateSprite(spriteSheetName, new Vector4(0f, 0f, 128f, 128f), 2.0f, 2.0f);
            SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(speechString, mySprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
        }
    }

}
