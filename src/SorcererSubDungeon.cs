/*
 * Builds a small open-area level with an Egypt tileset and four DesertSorcererPacifist enemies,
 * and registers a handler for a potion-trading dialogue. On a SorcererSubDungeonEvent the handler
 * shows a speech bubble beside the actor. The bubble always has a "No" button, and it has a "Yes"
 * button only while the player holds a ManaPotionItem. "Yes" raises a confirm event that takes one
 * mana potion charge and gives two health potions. It also sets the handler's triggered flag, so
 * the offer is not shown again. "No" raises a refuse event that only shows a reply and leaves the
 * offer available.
 */
using System;

public class SorcererSubDungeon : DungeonBuilderBase
{
	public SorcererSubDungeon ()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager,new OpenAreaGenerator(4,5,5,2,2,false),new EgyptTileset(),_isRoot);

		// The handler is registered as part of the build, so the dialogue events are only handled
		// once this dungeon has been built.
		EventManager.AddHandler(new SorcererSubDungeonHandler());
	}

	protected override void FinalisePickups()
	{
		// The enemies are queued before the base pickup step runs.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DesertSorcererPacifist), 4, myGrid, new GridPos(),null));

		base.FinalisePickups();
	}
}

public class SorcererSubDungeonEvent:GameEvent
{
	public EnemyBase actor;
	public SorcererSubDungeonEvent(EnemyBase _actor)
	{
		actor=_actor;
		
		
		// This event and the refuse event clear storeEvent; the confirm event does not set it.
		storeEvent=false;
	}
}

public class SorcererSubDungeonHandler : GameEventHandler
{
	/// <summary>
	/// Set only by the confirm handler; once true, later SorcererSubDungeonEvents show nothing.
	/// </summary>
	private bool triggered=false;

	public SorcererSubDungeonHandler () : base (5)
	{
		// These three event types are the ones this handler's ProcessGameEvent overloads accept.
		typeList.Add(typeof(SorcererSubDungeonEvent));
		typeList.Add(typeof(SorcererSubDungeonConfirmEvent));
		typeList.Add(typeof(SorcererSubDungeonRefuseEvent));
	}
	
	public virtual void ProcessGameEvent(SorcererSubDungeonEvent _event)
		{
		if(!triggered)
		{
		System.Collections.Generic.List<ButtonBase> interactList =new System.Collections.Generic.List<ButtonBase>();

		string speechString=string.Empty;

			speechString=TextManager.getTextManager().GetText("DungeonSign_SorcererPotion");

		
		SpriteBase speechSprite=_event.actor.GetPortrait(2.0f,2.0f);
		
		// Each bubble is placed at the actor's grid cell on the current grid, converted to screen
		// coordinates.
		UnityEngine.Vector2 spawn = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid,_event.actor.GridPosX,_event.actor.GridPosY);
			{
		PaperTextButton player = PaperTextButton.CreateNew(4.0f,1.0f,TextManager.getTextManager().GetText("No"),2, "fonts/DDCalli_18");
		// On mouse release the button raises the refuse event, built with the actor as its
		// constructor argument.
		player.AddEvent(MouseEventType.mouseRelease, typeof(SorcererSubDungeonRefuseEvent), new Object[] { _event.actor});
		interactList.Add(player);
			}


		// A player without a mana potion sees only the "No" button, so the confirm path requires a
		// potion to exist.
		if(GameManager.player.Inventory.HasItemType(typeof(ManaPotionItem)))
			{

		PaperTextButton teach = PaperTextButton.CreateNew(4.0f,1.0f,TextManager.getTextManager().GetText("Yes"),2, "fonts/DDCalli_18");
		teach.AddEvent(MouseEventType.mouseRelease, typeof(SorcererSubDungeonConfirmEvent), new Object[] { _event.actor});
		interactList.Add(teach);

			}
		
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew (speechString, interactList, speechSprite, ImageAlign.left, spawn, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		}
		
	}

	public virtual void ProcessGameEvent(SorcererSubDungeonConfirmEvent _event)
		{
		triggered=true;
		
		// The confirm handler relies on the player still holding a ManaPotionItem, which the "Yes"
		// button is only offered for.
		InventoryItem mana=GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem));
		
		// A potion with 3 charges drops to 2 and stays in the inventory. A potion with 1 charge is
		// removed instead, through a queued InventoryRemoveItemEvent.
		if(mana.Charges>1)
		{
		mana.Charges--;
		}
		else
		{
				EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem))));
		}
		

		// Two separate events, each with a fresh HealthPotionItem, so the player receives two
		// potions for one charge.
		EventManager.AddEvent(new InventoryAddItemEvent( GameManager.player,  new HealthPotionItem()));
		EventManager.AddEvent(new InventoryAddItemEvent( GameManager.player,  new HealthPotionItem()));
		
		System.Collections.Generic.List<ButtonBase> interactList =new System.Collections.Generic.List<ButtonBase>();

		string speechString=string.Empty;

			speechString=TextManager.getTextManager().GetText("DungeonSign_SorcererPotion_Accept");

		SpriteBase speechSprite=_event.actor.GetPortrait(2.0f,2.0f);
		
		UnityEngine.Vector2 spawn = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid,_event.actor.GridPosX,_event.actor.GridPosY);
			
			// This overload takes no button list, so the reply bubble has no buttons.
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew (speechString, speechSprite, ImageAlign.left, spawn, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

	}

	public virtual void ProcessGameEvent(SorcererSubDungeonRefuseEvent _event)
		{
		System.Collections.Generic.List<ButtonBase> interactList =new System.Collections.Generic.List<ButtonBase>();

		string speechString=string.Empty;

			// Refusing does not set triggered, so a later SorcererSubDungeonEvent shows the offer
			// again.
			speechString=TextManager.getTextManager().GetText("DungeonSign_SorcererPotion_Refuse");

		
		SpriteBase speechSprite=_event.actor.GetPortrait(2.0f,2.0f);
		
		UnityEngine.Vector2 spawn = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid,_event.actor.GridPosX,_event.actor.GridPosY);
		
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew (speechString, speechSprite, ImageAlign.left, spawn, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		
	}
}

public class SorcererSubDungeonConfirmEvent:GameEvent
{				
	public EnemyBase actor;
	public SorcererSubDungeonConfirmEvent(EnemyBase _actor)
	{
		actor=_actor;
	}
}

public class SorcererSubDungeonRefuseEvent:GameEvent
{				
	public EnemyBase actor;
	public SorcererSubDungeonRefuseEvent(EnemyBase _actor)
	{
		actor=_actor;
		
		storeEvent=false;
	}
}
