/*
 * Turns the blood mage boss fight into a staged sequence. On the boss's first spawn the handler
 * removes it, puts a villager in its place and strips the player's blood power glyph, effects and
 * mana potion power. Each villager death then shows a sign, restores part of that power and spawns
 * the next villager, until the third death spawns the boss again. Revealing a villager's cell
 * shows a speech bubble there; bossRemoved and villagerCount carry the state between calls.
 */
using UnityEngine;

public class EasyBloodMageHandler : GameEventHandler
{
    /// <summary>
    /// Set once the first EasyBloodMageBoss spawn has been intercepted and never cleared, so the
    /// boss spawned after the third villager passes through untouched.
    /// </summary>
    private bool bossRemoved;

    /// <summary>
    /// The enemy found at the boss's spawn cell when it was intercepted.
    /// </summary>
    private EnemyBase heldBoss;

    /// <summary>
    /// Counts EasyBloodMageVillager deaths; only the values 1, 2 and 3 trigger a stage, and later
    /// deaths do nothing.
    /// </summary>
    private int villagerCount;

    /// <summary>
    /// Subscribes to reveal, spawn and death events, each handled by a ProcessGameEvent overload
    /// below.
    /// </summary>
    public EasyBloodMageHandler() : base(5)
    {
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Only an enemy whose exact type is EasyBloodMageVillager matches; subclasses fail the
        // type comparison.
        if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null)
        {
            if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(EasyBloodMageVillager))
            {
                string lText = TextManager.getTextManager().GetText("EnemyBossSpeech_EasyBloodMageVillager");
                // The bubble sits at the cell centre (+0.5) shifted by the grid's world position;
                // cell (3,7) on a grid at (10,0) gives (13.5, 7.5).
                SpeechBubblePanel lSpeechPanel
                    = SpeechBubblePanel.CreateNew(
                        lText,
                        null,
                        ImageAlign.left,
                        new Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                    _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
                        SpeechBubbleAlign.none,
                        SpeechBubbleType.speech);
            }
        }
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // The boss spawned at villagerCount 3 arrives with bossRemoved already true and is left
        // alone.
        if ((_event.enemyType == typeof(EasyBloodMageBoss)) & !bossRemoved)
        {
            // mark the first boss has been removed, so that there isn't an infinite loop
            bossRemoved = true;
            // hold onto the boss, remove it, and spawn the first villager
            heldBoss = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
            EventManager.AddEvent(new EnemyQuietRemoveEvent(heldBoss));
            // The first villager takes the boss's cell with spawn argument 2; later ones use 5 and
            // 8 at random clear cells.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageVillager), 2, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), null));
            _event.parentLevel.PartiallyRevealGrid(_event.gridX, _event.gridY);
            _event.parentLevel.PartiallyConcealGrid(_event.gridX, _event.gridY);
            // Added at the end of the queue, after the removal and villager spawn above; the glyph
            // is handed back when the first villager dies.
            EventManager.AddEventAtEndOfQueue(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(BloodPowerGlyph))));
            // Effects and mana potion power are restored stage by stage by the later villager
            // deaths, ending with the power set to 20.
            GameManager.player.Effects.ClearEffects();
            GameManager.player.ManaPotionPower = 0;
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() == typeof(EasyBloodMageVillager))
        {
            villagerCount++;
            if (villagerCount == 1)
            {
                // Signs are placed at the player's cell, not the villager's, using the same
                // centre-plus-grid-offset sum, and are registered as popup panels.
                string lSignText = TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_01");
                SpeechBubblePanel lSignPanel
                    = SpeechBubblePanel.CreateNew(
                        lSignText,
                        null,
                        ImageAlign.left,
                        new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                    GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
                        SpeechBubbleAlign.none,
                        SpeechBubbleType.speech);
                EventManager.AddEvent(new UIRegisterPopupPanelEvent(lSignPanel));

                EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new BloodPowerGlyph()));

                GridPos lGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
                EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageVillager), 5, GameManager.gridManager.CurrentGrid, lGridPos, null));
                GameManager.gridManager.CurrentGrid.PartiallyRevealGrid(lGridPos.x, lGridPos.y);
                GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(lGridPos.x, lGridPos.y);
            }
            if (villagerCount == 2)
            {
                string lSignText = TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_02");
                SpeechBubblePanel lSignPanel
                    = SpeechBubblePanel.CreateNew(
                        lSignText,
                        null,
                        ImageAlign.left,
                        new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                    GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
                        SpeechBubbleAlign.none,
                        SpeechBubbleType.speech);
                EventManager.AddEvent(new UIRegisterPopupPanelEvent(lSignPanel));

                // The second stage grants a SanguineEffect built with 0.2f before spawning the
                // third villager.
                GameManager.player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(GameManager.player.Effects, 0.2f));

                GridPos lGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
                EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageVillager), 8, GameManager.gridManager.CurrentGrid, lGridPos, null));
                GameManager.gridManager.CurrentGrid.PartiallyRevealGrid(lGridPos.x, lGridPos.y);
                GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(lGridPos.x, lGridPos.y);            
            }

            if (villagerCount == 3)
            {
                string lSignText = TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_03");
                SpeechBubblePanel lSignPanel
                    = SpeechBubblePanel.CreateNew(
                        lSignText,
                        null,
                        ImageAlign.left,
                        new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
                                    GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
                        SpeechBubbleAlign.none,
                        SpeechBubbleType.speech);
                EventManager.AddEvent(new UIRegisterPopupPanelEvent(lSignPanel));

                // The final stage restores the blood mage effects, registers the mana potion
                // handler and respawns the boss with argument 10.
                GameManager.player.Effects.AddEffect(typeof(BloodMagePowerHungryEffect));
                GameManager.player.Effects.AddEffect(typeof(BloodMageBronzeSanguineEffect));
                GameManager.player.ManaPotionPower = 20;
                EventManager.AddHandler(new BloodmageManaPotionHandler());

                GridPos lGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
                // Right after this spawn is queued, the first entry of both the spawn handler's
                // and the score data's boss lists is removed; each list must hold at least one
                // entry, because RemoveAt(0) on an empty list throws.
                EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageBoss), 10, GameManager.gridManager.CurrentGrid, lGridPos, null));
                ((EnemySpawnHandler)EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).bossList.RemoveAt(0);
                ((ScoreHandler)EventManager.GetHandlerByType(typeof(ScoreHandler))).scoreData.bossList.RemoveAt(0);
                GameManager.gridManager.CurrentGrid.PartiallyRevealGrid(lGridPos.x, lGridPos.y);
                GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(lGridPos.x, lGridPos.y);
            }
        }
    }
}
