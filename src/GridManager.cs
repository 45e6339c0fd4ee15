/*
 * Prepares a dungeon scene on Awake: it registers the game's event handlers, builds a tiled
 * backdrop sprite, creates the dungeon chosen in InfoCarrier, attaches matching quest set pieces
 * as child dungeons, builds the dungeon with this manager and then queues hiding of the loading
 * panel. Levels are kept in gridStack through AddGridLevel. SetCurrentGrid picks which stored
 * level is centred in the 20 by 20 play area.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GridManager : MonoBehaviour 
{
	
	private GridLevel currentGrid;
	
	private List<GridLevel> gridStack;
	
	private DDGameObject dungeonBackdrop;
	
	private DungeonBuilderBase rootDungeon;
	
	public DungeonBuilderBase RootDungeon
	{
		get { return rootDungeon; }
		set { rootDungeon = value; }
	}	
	
	public GridLevel CurrentGrid
	{
		get { return currentGrid; }
	}
	
	public List<GridLevel> GridStack
	{
		get { return gridStack;}
	}
		
	void Awake()
	{
		SetupHandlers();		
		
		dungeonBackdrop = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Backdrop", 30, 30, 20.0F, 20.0F);
		dungeonBackdrop.Visible = true;
		dungeonBackdrop.transform.position = new Vector3(0.0F, 0.0F, 20.0F);
		// A negative mip bias makes sampling use sharper mip levels, which suits the texture tiled
		// 20 times per axis by the next line.
		dungeonBackdrop.Material.mainTexture.mipMapBias = -1.0F;
		dungeonBackdrop.Material.mainTextureScale = new Vector2(20.0F,20.0F);
		dungeonBackdrop.Material.mainTextureOffset = new Vector2(0.02F, 0.02F);
		DungeonBuilderBase dungeon = (DungeonBuilderBase)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().Dungeon);
		GameManager.dungeon = dungeon;
		// Must exist before dungeon.Build runs, because AddGridLevel appends to it with no null
		// check.
		gridStack = new List<GridLevel>();
		
		// Add child dungeons for quests not in this sequence but are relevant.
		foreach (QuestBase q in InfoCarrier.GetInfoCarrier().QuestData)
		{
			// A set piece is added only when the quest is active, incomplete and has a SetPiece,
			// and the class is not ClassGoatMan. Its Dungeon must also be this dungeon's type, or
			// both Dungeon and RegionType must be null. For example, a quest with a null Dungeon
			// but a RegionType set is skipped.
			if (!q.Complete && InfoCarrier.GetInfoCarrier().ClassChoice != typeof(ClassGoatMan) && q.Active && q.SetPiece != null &&
				(q.Dungeon == null || q.Dungeon == dungeon.GetType()) && (q.Dungeon == dungeon.GetType() || q.RegionType == null))
			{
				DungeonBuilderBase d = (DungeonBuilderBase)InstanceBuilder.Build(q.SetPiece);

				dungeon.ChildDungeons.Add(d);
			}
		}
		dungeon.Build(this, true);
		
		EventManager.AddEventAtEndOfQueue(new UIHideLoadingPanelEvent());
	}
	
	void Update()
	{
	}
	
	public void SetupHandlers()
	{
		EventManager.AddHandler(new ScoreHandler());
		EventManager.AddHandler(new SteamAchievementHandler());
		EventManager.AddHandler(new TerrainChangeHandler());
		EventManager.AddHandler(new EnemySpawnHandler());
		EventManager.AddHandler(new EnemyDropHandler());		
		EventManager.AddHandler(new BaseItemGenerationHandler());
		EventManager.AddHandler(new PickupHandler());
		EventManager.AddHandler(new EnchantmentHandler());
		EventManager.AddHandler(new BloodPickupHandler());
		EventManager.AddHandler(new DungeonExitHandler());
		EventManager.AddHandler(new DungeonStairsHandler());
		EventManager.AddHandler(new SignpostHandler());
		EventManager.AddHandler(new GoldPickupHandler());
		EventManager.AddHandler(new AttackPickupHandler());
		EventManager.AddHandler(new HealthPickupHandler());
		EventManager.AddHandler(new ManaPickupHandler());
		EventManager.AddHandler(new ShopInteractionHandler());
		EventManager.AddHandler(new GlowPickupHandler());
		EventManager.AddHandler(new GodHandler());
		EventManager.AddHandler(new AuraHandler());
	}
	
	
	
	public void AddGridLevel(GridLevel myGrid)
	{
		gridStack.Add(myGrid);
	}
	
	public void SetCurrentGrid(GridLevel myGrid)
	{
		// A level that is not in gridStack is ignored, and currentGrid keeps its previous value.
		if (gridStack.Contains(myGrid))
		{
			foreach (GridLevel g in gridStack)
			{
				g.transform.position = new Vector3(0.0F,-21.0F,0.0F);
			}
			currentGrid = myGrid;
			// Centres the level by half the spare blocks on each axis. A 5 by 5 grid gets an
			// offset of (20 - 5) / 2, which is 7 when xBlocks is an integer.
			currentGrid.transform.position = new Vector3(0.0F+((20-currentGrid.xBlocks)/2),0.0F+((20-currentGrid.yBlocks)/2),0.0F);
		}
	}
	
}
