/*
 * Runs a scripted tutorial level by reacting to game events: it shows speech bubbles at set tiles
 * or actors, opens and closes walls, spawns guide glows and controls when the FireballGlyph can be
 * converted. The constructor lists the event types it handles, and each has a matching
 * ProcessGameEvent overload. goldCount is raised by gold pickups, read by the stairs and
 * inventory-click handlers, and set to 21 by the stairs. hasConverted and golem link the attack,
 * golem-click and conversion handlers, and one-shot flags keep move-triggered bubbles from
 * repeating.
 */
using UnityEngine;

public class Tutorial03Handler : GameEventHandler
{
	private int messageCount;
	/// <summary>
	/// Gold pickups so far. Reaching 5 starts the wall-crumble scene, and the stairs then set it to
	/// 21, which passes the &gt;= 20 check for the conversion glow trail.
	/// </summary>
	private int goldCount;
	/// <summary>
	/// Counts reveals of tiles holding a TutorialGoo; only the first and the third show a bubble.
	/// </summary>
	private int gooHit;
	/// <summary>
	/// One-shot flags for the MoveEvent bubbles; each is set when its bubble first shows and is
	/// never cleared.
	/// </summary>
	private bool moved;
	private bool movedGlyph;
	/// <summary>
	/// Set by the first item conversion. Until then, attacking the golem shows a hint, and the
	/// first attack makes it pacifist.
	/// </summary>
	private bool hasConverted;
	private bool mentionDragMenu;
	/// <summary>
	/// Holds the latest bubble only long enough to set its MaxTextWidth.
	/// </summary>
	private SpeechBubblePanel tempPanel;
	private EnemyBase golem;
	
	public Tutorial03Handler() : base(5)
	{
		typeList.Add(typeof(GoldPickupEvent));
		typeList.Add(typeof(PlayerConvertItemEvent));
		typeList.Add(typeof(InventoryAddItemEvent));
		typeList.Add(typeof(InventoryBeginClickItemEvent));
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(AttackEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(Tutorial03GolemClickEvent));
		
		messageCount = 0;
	}
	
	/// <summary>
	/// Removes at most one glow pickup, over or under fog, from the tile and kills it; the break
	/// stops at the first match, and a tile with no glow is left as it was.
	/// </summary>
	public void killGlow(GridPos _glowPos)
	{
		foreach(PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_glowPos.x, _glowPos.y))
		{
			if(pickup.GetType() == typeof(GlowOverFogPickup) || pickup.GetType() == typeof(GlowUnderFogPickup))
			{
				GameManager.gridManager.CurrentGrid.RemovePickup(_glowPos.x, _glowPos.y, pickup);
				pickup.Kill();
				break;
			}
		}
	}
	
	public virtual void ProcessGameEvent(AttackEvent _event)
	{
		// Attacking a TutorialGoo queues a PlayerHealthEvent carrying the goo's Damage.
		if(_event.enemy.GetType() == typeof(TutorialGoo))
		{
			EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, _event.enemy.Damage));
		}
		if(_event.enemy.GetType() == typeof(TutorialGolem) && !hasConverted)
		{
			// Bubble positions add 0.5 to centre on the tile, then add the grid's transform
			// offset: an enemy at (4,6) on a grid at (10,0) gets (14.5, 6.5).
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			// Only the first golem attacked is stored. It gets a PacifistEffect tied to
			// Tutorial03GolemClickEvent and keeps it until a conversion removes it.
			if(golem == null)
			{
				golem = _event.enemy;
				golem.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(golem.Effects, new Tutorial03GolemClickEvent()));
			}
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		killGlow(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
		if(_event.enemy.GetType() == typeof(TutorialGoo))
		{
			GameManager.player.Inventory.RemoveGlowingItem(typeof(FireballGlyph));
		}
	}
	
	public virtual void ProcessGameEvent(Tutorial03GolemClickEvent _event)
	{
		if(golem != null)
		{
			// Repeats the golem hint over the stored golem; does nothing until an attack has
			// stored one.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1"), null, ImageAlign.left, new Vector2(golem.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x, golem.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}
	}
	
	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		// Every added item gets ConversionValue -1, which fails the > 0 check in the click handler
		// until the (3,5) reveal sets the FireballGlyph to 100.
		_event.item.ConversionValue = -1;
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		if(!grid.IsRevealed(1,5))
		{
			EventManager.AddEvent(new GlowSpawnEvent(grid, new GridPos(1, 6), false));
		}
	}
	
	public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
	{
		// The glow trail needs a FireballGlyph, a positive ConversionValue and goldCount of at
		// least 20, which this handler reaches only when the stairs set it to 21.
		if(_event.item.GetType() == typeof(FireballGlyph) && _event.item.ConversionValue > 0 && goldCount >= 20)
		{
			PlayerInventoryPanel panel = ((PlayerInventoryPanel)GameManager.interfaceManager.PanelStack.GetPanel(0));
			panel.ShowConversionGlowTrail(typeof(FireballGlyph));
		}
	}
	
	public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
	{
		// A conversion shows the next hint by the player, stops the golem hint, spawns the next
		// glow at (3,5) and lets the golem fight again.
		tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign025"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		tempPanel.MaxTextWidth = 7;
		hasConverted = true;
		EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 5), false));
		if(golem != null)
		{
			golem.Effects.RemoveEffect(typeof(PacifistEffect));
		}
	}
	
	public virtual void ProcessGameEvent(GoldPickupEvent _event)
	{
		goldCount++;
		if(goldCount == 5)
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign023"), null, ImageAlign.left, new Vector2(7.5f+GameManager.gridManager.CurrentGrid.transform.position.x, 1.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			// Queues 40 wall-destruction animations at random tiles. The int Range excludes its
			// top, so x and y fall in 1 to 12, and a tile may be picked more than once.
			for(int i = 0; i < 40; i++)
			{
				int _xGridPos = UnityEngine.Random.Range(1, 13);
				int _yGridPos = UnityEngine.Random.Range(1, 13);
				EventManager.AddEvent(new AnimWallDestructionEvent(new GridPos(_xGridPos, _yGridPos), 0.001f));
			}
		}
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// Acts only when exactly five gold have been picked up. It walls (2,3) and opens (3,4),
		// the tile of the Sign024 move bubble, then sets 21 so it cannot run again.
		if(goldCount == 5)
		{
			EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 3)));
			EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 4)));
			goldCount = 21;
		}
	}
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		// Counts reveals on goo tiles: the first shows a width-8 bubble, the third a second hint,
		// and the others show nothing.
		if(_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null && _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(TutorialGoo))
		{
			gooHit++;
			if(gooHit == 1)
			{
				tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign020"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
				tempPanel.MaxTextWidth = 8;
			}
			if(gooHit == 3)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign020_1"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
		}
		// Revealing (1,5) while an enemy stands there makes the FireballGlyph glow and refreshes
		// the tab panels.
		if(_event.xGridPos == 1 && _event.yGridPos == 5 && GameManager.gridManager.CurrentGrid.IsEnemy(1, 5))
		{
			GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));
			EventManager.AddEvent(new UIRefreshTabPanelsEvent());
		}
		// This reveal also needs regenPlayer, and it expects GetItemByType to find a FireballGlyph
		// before setting its value to 100.
		if(_event.xGridPos == 3 && _event.yGridPos == 5 && GameManager.gridManager.CurrentGrid.IsEnemy(3, 5) && _event.regenPlayer)
		{
			GameManager.player.Inventory.GetItemByType(typeof(FireballGlyph)).ConversionValue = 100;
			GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));
			EventManager.AddEvent(new UIRefreshTabPanelsEvent());
		}
	}
	
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign021"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
	}
	
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		// Each bubble fires once, on the first main-dungeon move onto its tile: (3,4), opened by
		// the stairs, then (1,7) and (1,5).
		if(!moved && _event.xGridPos == 3 && _event.yGridPos == 4 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign024"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 7;
			moved = true;
		}
		if(!movedGlyph && _event.xGridPos == 1 && _event.yGridPos == 7 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign019_2"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 8;
			movedGlyph = true;
		}
		if(!mentionDragMenu && _event.xGridPos == 1 && _event.yGridPos == 5 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
		{
			tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign020_0"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
			tempPanel.MaxTextWidth = 7;
			mentionDragMenu = true;
		}
	}
}
