/*
 * Runs a staged quest across a home dungeon and two linked sub-levels by reacting to stairs, talk,
 * transform and boss-death events. The first stairs climb records the three levels and strips the
 * stairs pickups that join the two sub-levels. Talking to the enemy at (1,1) offers a Yes/No
 * choice, and Yes raises the transform event. The transform reroutes stairs from home into the
 * second sub-level, moves the player and arms stairsTrigger, so the next stairs-spawn event
 * releases seven bosses and twenty illusions on the main dungeon. Boss deaths count down from
 * seven to a closing message.
 */
using System.Collections.Generic;
using UnityEngine;

/*****
 * Triple Quest 2.03
*****/
public class TripleDungeonHandler_Q203 : GameEventHandler
{
    /// <summary>
    /// Set once the bosses are spawned; after that, talking no longer offers the transform choice.
    /// </summary>
    bool bossCreated;
    /// <summary>
    /// Starts at 0 and is set to 7 when the bosses spawn, which matches the seven boss types queued
    /// there; each boss death lowers it.
    /// </summary>
    int bossCount;

    /// <summary>
    /// Captured on the first stairs climb. They must be set before the transform event runs,
    /// because it reads gridHome and secondSubGrid.
    /// </summary>
    GridLevel firstSubGrid;
    GridLevel secondSubGrid;
    GridLevel gridHome;
    
    /// <summary>
    /// stairsClimbed makes the level capture run only once. The transform arms stairsTrigger so
    /// that only the stairs spawn it queues starts the boss phase.
    /// </summary>
    bool stairsClimbed;
    bool stairsTrigger;

    public TripleDungeonHandler_Q203()
        : base(20)
    {
        // Registers the six event types handled by the ProcessGameEvent overloads below.
        typeList.Add(typeof(TripleDungeonInitEvent_Q101));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(TripleDungeonTalkEvent_Q101));
        typeList.Add(typeof(TripleDungeonTransformEvent_Q101));
        typeList.Add(typeof(DungeonStairsEvent));
        typeList.Add(typeof(DungeonStairsSpawnEvent));
    }

    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        if (!stairsClimbed)
        {
            stairsClimbed = true;

            // The first pickup at (1,3) in the first sub-level must be stairs, and its destination
            // becomes the second sub-level. Indexing [0] throws if that cell holds no pickup.
            firstSubGrid = _event.stairs.destination;
            DungeonStairsInteraction subEnd = (DungeonStairsInteraction)_event.stairs.destination.GetPickupList(1, 3).ToArray()[0];
            secondSubGrid = subEnd.destination;

            gridHome = _event.stairs.ParentLevel;

            // That same stairs pickup at (1,3) is then removed and killed, as is the first pickup
            // at (9,11) in the second sub-level. The transform later spawns new stairs at (9,11).
            PickupBase pickup = firstSubGrid.GetPickupList(1, 3).ToArray()[0];
            firstSubGrid.RemovePickup(1, 3, pickup);
            pickup.Kill();
            pickup = secondSubGrid.GetPickupList(9, 11).ToArray()[0];
            secondSubGrid.RemovePickup(9, 11, pickup);
            pickup.Kill();
        }
    }

    public virtual void ProcessGameEvent(TripleDungeonInitEvent_Q101 _event)
    {
        GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;

        // Change the player
        GameManager.player.PlayerName = TextManager.getTextManager().GetText("PlayerName_TripleQuest203");
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PlayerSpeech_TripleQuest203"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
    }

    public virtual void ProcessGameEvent(TripleDungeonTalkEvent_Q101 _event)
    {
        // The enemy at (1,1) of the current level is passed as the Yes button's argument, so the
        // transform acts on it.
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(1, 1);

        if (!bossCreated)
        {
            PaperTextButton button = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("Yes"), 0);
            button.AddEvent(MouseEventType.mouseRelease, typeof(TripleDungeonTransformEvent_Q101), new object[] { enemy });
            PaperTextButton button2 = PaperTextButton.CreateNew(3, 1, TextManager.getTextManager().GetText("No"), 0);
            
            // Both buttons go into the bubble created next. It anchors at the enemy's tile centre:
            // grid position plus 0.5, shifted by the level's world position.
            List<ButtonBase> buttons = new List<ButtonBase>();
            buttons.Add(button);
            buttons.Add(button2);

            // Create a speechbubble for the enemy to ask the question, with its portrait
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest203_2"), buttons, enemy.GetPortrait(2f, 2f), ImageAlign.left, new Vector2(enemy.GridPosX + 0.5f + grid.transform.position.x, enemy.GridPosY + 0.5f + grid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
    }

    public virtual void ProcessGameEvent(TripleDungeonTransformEvent_Q101 _event)
    {
        // Get the pickup to remove
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        PickupBase dest = null;
        // Removes the first pickup at (1,4) of the current level. The returned pickup is cast to
        // stairs, and its destPos locates the matching stairs in gridHome.
        DungeonStairsInteraction stairs1 = (DungeonStairsInteraction)grid.RemovePickup(1, 4, grid.GetPickupList(1, 4).ToArray()[0]);

        // Scans gridHome's pickups at that cell for stairs; if several match, the last one found
        // is the one removed.
        foreach (PickupBase item in gridHome.GetPickupList(stairs1.destPos.x, stairs1.destPos.y))
        {
            if (item.GetType() == typeof(DungeonStairsInteraction))
            {
                dest = item;
            }
        }
        gridHome.RemovePickup(stairs1.destPos.x, stairs1.destPos.y, dest);
        dest.Kill();
 
        // Setup everything for the transformation
        GameManager.gridManager.SetCurrentGrid(secondSubGrid);
        // The shift of 8 and 7 matches the offsets TripleGenerator_Q203 applies to its clearing
        // and start cells. The player's coordinates are read when the event is queued.
        EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX + 8, GameManager.player.GridPosY + 7));
        // Armed before the spawn event is queued, so that event's handler recognises it and starts
        // the boss phase.
        stairsTrigger = true;
        // The new stairs lead from the home cell freed above to (9,11) of the second sub-level,
        // the cell emptied on the first climb.
        EventManager.AddEvent(new DungeonStairsSpawnEvent(gridHome, stairs1.destPos, secondSubGrid, new GridPos(9, 11)));
        EventManager.AddEvent(new MusicIntroLoopThemeEvent("DragonIsleIntro_2", "DragonIsleLoop_2"));
    }

    public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {
        if (stairsTrigger)
        {
            // Cleared first so that any later stairs spawn is ignored; the phase runs once per
            // arming.
            stairsTrigger = false;
            // The speaking boss is the enemy at (9,8) of the current level, which the transform
            // has switched to the second sub-level.
            EnemyBase boss = GameManager.gridManager.CurrentGrid.GetEnemy(9, 8);
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest203_3"), boss.GetPortrait(2f, 2f), ImageAlign.left, new Vector2(boss.GridPosX + 0.5f + boss.ParentLevel.transform.position.x, boss.GridPosY + 0.5f + boss.ParentLevel.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);

            // bossCreated stops further transform prompts. The count of 7 matches the seven boss
            // spawns queued below, so the closing message fires when the seventh boss death brings
            // it to zero.
            bossCreated = true;
            bossCount = 7;

            // Partially conceal the main dungeon
            GridLevel rootGrid = GameManager.gridManager.RootDungeon.MyGrid;
            for (int i = 0; i < rootGrid.xBlocks; i++)
            {
                for (int j = 0; j < rootGrid.yBlocks; j++)
                {
                    rootGrid.PartiallyConcealGrid(i, j);
                }
            }

            // Create actual bosses
            EventManager.AddEvent(new EnemySpawnEvent(typeof(GolemBoss), 10, rootGrid, new GridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlobBoss), 10, rootGrid, new GridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(GoblinBoss), 10, rootGrid, new GridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(WarlockBoss), 10, rootGrid, new GridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(GoatBoss), 10, rootGrid, new GridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(WraithBoss), 10, rootGrid, new GridPos(), null));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SerpentBoss), 10, rootGrid, new GridPos(), null));
            // Twenty IllusionNaga spawns follow the bosses; they change bossCount only if their
            // IsBoss is true.
            for (int i = 0; i < 20; i++)
            {
                EventManager.AddEvent(new EnemySpawnEvent(typeof(IllusionNaga), 10, rootGrid, new GridPos(), null));
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Any enemy flagged IsBoss lowers the count; the message appears only on the death that
        // lands exactly on zero.
        if (_event.enemy.IsBoss)
        {
            bossCount--;
            if (bossCount == 0)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_TripleQuest203_4"), null, ImageAlign.left, new Vector2(0, 0), SpeechBubbleAlign.none, SpeechBubbleType.none);
            }
        }
    }
}
