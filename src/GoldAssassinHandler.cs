/*
 * Ties the main dungeon to the assassin boss level and drives the boss fight. A GoldAssassinBoss
 * spawned on the main dungeon is quietly removed. One spawned elsewhere has its level remembered
 * as bossGrid. Stairs leading to bossGrid are intercepted: the player stays on the stairs and is
 * shown a yes/no prompt. Yes fires AssassinGoldTravelEvent, which switches to bossGrid, moves the
 * player and reveals the boss tile. Each blink by the boss spawns two enemies and toggles its
 * undead and bloodless effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldAssassinHandler : GameEventHandler
{
	bool venomSpawned;
	/// <summary>
	/// Null until the boss spawns outside the main dungeon. Both the stairs handler and the travel
	/// handler depend on it.
	/// </summary>
	GridLevel bossGrid;

    public GoldAssassinHandler() : base(5)
	{
		typeList.Add(typeof(EnemyBlinkEvent));
		typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(DungeonStairsEvent));
        typeList.Add(typeof(AssassinGoldTravelEvent));
	}

	/// <summary>
	/// Spawns a level 9 GoldAssassinThrall and a level 10 BerserkerEnemy carrying a WallCrunchItem
	/// on random clear tiles of the current grid, each with a might-load animation.
	/// </summary>
	void SpawnEnemies()
    {
        GridLevel level = GameManager.gridManager.CurrentGrid;

        // Two free tiles are needed, one per spawn; with fewer, nothing spawns.
        if (level.CountClearBlocks() < 2)
        {
            return;
        }
        GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
        // The tile is flagged occupied before the second pick is made.
        level.terrain[pos.x, pos.y].Flags = level.terrain[pos.x, pos.y].Flags | GridFlags.Occupied;
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldAssassinThrall), 9, level, pos, null));
        EventManager.AddEvent(new AnimMightLoadEvent(pos, 0f));

        pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
        level.terrain[pos.x, pos.y].Flags = level.terrain[pos.x, pos.y].Flags | GridFlags.Occupied;
        EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy), 10, level, pos, new WallCrunchItem()));
        EventManager.AddEvent(new AnimMightLoadEvent(pos, 0f));
        
    }



	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		// This is an exact type match, so subclasses of the boss trigger neither the spawns nor
		// the toggle.
		if(_event.enemy.GetType() == typeof(GoldAssassinBoss))
		{
			SpawnEnemies();
			// Only UndeadEffect is checked, and BloodlessEffect follows it. The boss starts with
			// both, so the first blink removes them, the second restores them, and so on, with two
			// enemies spawned each time.
			if(_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
                _event.enemy.Effects.RemoveEffect(typeof(BloodlessEffect));
            }
			else
			{
				_event.enemy.Effects.AddEffect(typeof(UndeadEffect));
                _event.enemy.Effects.AddEffect(typeof(BloodlessEffect));
            }
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoldAssassinBoss))
		{
			// A boss spawned on the main dungeon floor is removed quietly, so the fight happens
			// only on the other level, whose spawn records bossGrid instead.
			if (_event.parentLevel.IsMainDungeon)
			{
				EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
                EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
            }
			else
			{
				bossGrid = _event.parentLevel;
			}
		}

	}

    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // Only stairs whose destination is the boss level are intercepted.
        if (bossGrid == _event.stairs.destination)
        {
            // Keeps the player on the stairs' own level and points any pending moves at the stairs
            // tile instead of onward.
            GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
            List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
            foreach (GameEvent evt in moveEvents)
            {
                MoveEvent moveEvent = (MoveEvent)evt;
                moveEvent.xGridPos = _event.stairs.gridX;
                moveEvent.yGridPos = _event.stairs.gridY;
            }

            // travel prompt
            List<ButtonBase> buttonList = new List<ButtonBase>();

            PaperTextButton noButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_No"), 1);
            buttonList.Add(noButton);

            PaperTextButton yesButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_Yes"), 2);
            // Yes fires AssassinGoldTravelEvent with the stairs' destination position. No attaches
            // no event, so the player remains on the stairs.
            yesButton.AddEvent(MouseEventType.mouseRelease, typeof(AssassinGoldTravelEvent), new object[] { _event.stairs.destPos });

            buttonList.Add(yesButton);

            SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(4105, 1f, 1f);
            string travelText = TextManager.getTextManager().GetText("DungeonSign_GoldAssassin_Travel");
            // Anchors the bubble on the stairs tile in world space by adding the current grid's
            // transform offset.
            Vector2 spritePos = new Vector2(_event.stairs.gridX + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(travelText, buttonList, sprite, ImageAlign.left, spritePos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(bubble));
        }
    }

    public virtual void ProcessGameEvent(AssassinGoldTravelEvent _event)
    {
        // Game Events
        GameManager.gridManager.SetCurrentGrid(bossGrid);

        // Places the player on the arrival tile of the boss level.
        EventManager.AddEvent(new MoveEvent(_event.destPos.x, _event.destPos.y));

        DungeonStairsInteraction stairsInteraction = null;
        // If several stairs interactions sit on the arrival tile, only the last one found is
        // killed and removed.
        foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_event.destPos.x, _event.destPos.y))
        {
            if (pickup is DungeonStairsInteraction)
            {
                stairsInteraction = ((DungeonStairsInteraction)pickup);
            }
        }
        if (stairsInteraction != null)
        {
            stairsInteraction.Kill();
            GameManager.gridManager.CurrentGrid.RemovePickup(_event.destPos.x, _event.destPos.y, stairsInteraction);
        }

        // The boss starts at 9,9, where GoldAssassinSubDungeon spawns it; if it is still there,
        // clearing hasSpoken lets it speak again on reveal.
        EnemyBoss gold = GameManager.gridManager.CurrentGrid.GetEnemy(9, 9) as EnemyBoss;
        if (gold != null)
            gold.hasSpoken = false;

        EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 9, 9, false, false));
    }
}
