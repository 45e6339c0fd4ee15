/*
 * Holds one god's shared state and behaviour: display data, its boon list, the worship and convert
 * boons, its altars, its piety log and its info panel. Boon state changes by finding the entry
 * whose event type matches a GodBoonEvent and writing an updated copy back to the list. Punishment
 * is gated by canPunish, so TryInvokePunishment runs it once until the flag is set true again. It
 * then queues events for an animation, a piety-log entry, a codex entry, and speech shown at a
 * random revealed altar on the current grid. The info panel is created once and cached.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GodBase
{
	protected PietyEffectManager pietyLog;
	protected SpriteBase graphic;
	protected int spriteNumber;
	protected int portraitNum;
	protected Type handlerType;
	protected string name;
	protected string description;
	protected string lastMessage;
	protected string punishMessage;
	protected string punishCodex;
	protected List<BoonInfo> boons;
	protected List<BoonInfo> convertGods;
	protected BoonInfo worshipBoon;
	protected BoonInfo convertBoon;
	protected GodActiveInfoPanel panel;
	protected bool canPunish = true;
	protected Color glowColor;
	protected List<AltarInteraction> altarList;
	public bool boonsReduced = false;
	
	public PietyEffectManager PietyLog
	{
		get{return pietyLog;}
		set{pietyLog = value;}
	}
	
	public bool CanPunish
	{ 
		get{return canPunish;}
		set{canPunish = value;}
	}
	
	public int SpriteNumber
	{
		get{return spriteNumber;}
	}
	
	public List<AltarInteraction> Altars
	{
		// A new list is returned, so callers cannot add or remove altars through it; AddAltar is
		// the way in.
		get{return new List<AltarInteraction>(altarList);}
	}
	
	public GodActiveInfoPanel PietyPanel
	{
		get{return panel;}
	}

	public Vector3 Position
	{
		get
		{
			// Without a graphic, reads give Vector3.zero and writes are dropped.
			if(graphic != null)
			{
				return graphic.transform.position;
			}
			return Vector3.zero;
		}
		set
		{
			if(graphic != null)
			{
				graphic.transform.position = value;
			}
		}
	}	
	
	public GodBase(string _name, string _description, Type _handlerType) 
	{
		name = _name;
		description = _description;
		handlerType = _handlerType;
		boons = new List<BoonInfo>();
		convertGods = new List<BoonInfo>();
		worshipBoon = new BoonInfo();
		convertBoon = new BoonInfo();
		convertBoon.cost = 0;
		convertBoon.displayEffects = new BoonEffectManager();
		convertBoon.name = String.Empty;
		convertBoon.description = TextManager.getTextManager().GetText("God_Convert_Desc");
		convertBoon.used = false;
		glowColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		altarList = new List<AltarInteraction>();
	}
	
	public string Name {get{return name;}}
	public string Description {get{return description;}}
	public string LastMessage {get{return lastMessage;} set{lastMessage = value;}}
	public string PunishMessage {get{return punishMessage;}}
	public string PunishCodex {get{return punishCodex;}}
	public BoonInfo WorshipBoon {get{return worshipBoon;}}
	public BoonInfo ConvertBoon {get{return convertBoon;}}
	public int PortraitNum {get{return portraitNum;}}
	public Type HandlerType {get{return handlerType;}}
	public List<BoonInfo> Boons {get{return boons;} set{boons = value;}}
	public List<BoonInfo> ConvertGods {get{return convertGods;}}
	public GodActiveInfoPanel Panel {get{return panel;}}
	public Color GlowColor {get{return glowColor;}}
	
	public void SetBoonUsed(GodBoonEvent _boonEvent)
	{
		int index = -1;
		
		// The loop does not stop early, so if two boons share an event type, the last one wins.
		for(int n = 0; n < boons.Count; ++n)
		{
			if(boons[n].boonEventType == _boonEvent.GetType())
			{
				index = n;
			}
		}
		
		if(index != -1)
		{
			// The entry is read, updated and stored back at the same index so the change lands in
			// the list.
			BoonInfo boon = boons[index];
			
			if(boon.repeatable == false)
			{
				boon.used = true;
			}
			
			// Every use raises the cost, for example 15 with a costIncrease of 5 becomes 20.
			boon.cost = boons[index].cost + boon.costIncrease;
			boons[index] = boon;
		}
	}
	
	public void SetBoonAvailable(GodBoonEvent _boonEvent)
	{
		int index = -1;
		
		for(int n = 0; n < boons.Count; ++n)
		{
			if(boons[n].boonEventType == _boonEvent.GetType())
			{
				index = n;
			}
		}
		
		if(index != -1)
		{
			BoonInfo boon = boons[index];
			
			if(boon.repeatable == false)
			{
				boon.used = false;
			}
			
			// The cost is raised here as well, in the same way as in SetBoonUsed.
			boon.cost = boons[index].cost + boon.costIncrease;
			boons[index] = boon;
		}
	}
	
	/// <summary>
	/// Only non-repeatable boons are marked used; repeatable ones keep their state and cost.
	/// </summary>
	public void SetAllBoonsUsed()
	{
		for(int n = 0; n < boons.Count; ++n)
		{
			BoonInfo boon = boons[n];
			
			if(boon.repeatable == false)
			{
				boon.used = true;
			}
			
			boons[n] = boon;
		}
	}
	
	public void ActivateAltar()
	{
		foreach(AltarInteraction altar in altarList)
		{
			// Only altars whose god has this god's exact runtime type are activated.
			if(altar != null && altar.god.GetType() == this.GetType())
			{
				altar.Activate();
			}
		}
	}
	
	public virtual void TryInvokePunishment()
	{
		// Clearing the flag after punishing means repeat calls do nothing until something sets
		// CanPunish back to true.
		if(canPunish == true)
		{
			InvokePunishment();
			canPunish = false;
		}
	}
	
	public virtual void InvokePunishment()
	{
		EventManager.AddEvent(new AnimGodAngerEvent(0.01f));
		
		// The portrait for the log entry is chosen by exact runtime type, so a further subclass of
		// one of these gods gets the default 6145.
		int spriteNum = 6145;
		
		if(this.GetType() == typeof(GodBinlor))
		{
			spriteNum = 52247;
		}
		
		if(this.GetType() == typeof(GodDracul))
		{
			spriteNum = 52259;
		}
		
		if(this.GetType() == typeof(GodEarthmother))
		{
			spriteNum = 52267;
		}
		
		if(this.GetType() == typeof(GodGlowingGuardian))
		{
			spriteNum = 52282;
		}
		
		if(this.GetType() == typeof(GodJehoraJeheyu))
		{
			spriteNum = 52289;
		}
		
		if(this.GetType() == typeof(GodMysteraAnnur))
		{
			spriteNum = 52297;
		}
		
		if(this.GetType() == typeof(GodTikkiTooki))
		{
			spriteNum = 52312;
		}
		
		if(this.GetType() == typeof(GodTaurog))
		{
			spriteNum = 52320;
		}

		AddPietyMessage(new PunishPietyEffect(spriteNum));
		
		// punishMessage is read here, so subclasses set it before calling this base method.
		AddSpokenMessage(punishMessage);
		
		EventManager.AddEvent(new CodexAddGodPunishEntryEvent(this.ToString()));
	}

	public void AddSpokenMessage(string _message)
	{
		AltarInteraction altar = GetNearestAltar();
		SpriteBase godSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f, 1f);
			
		// With no revealed altar on the current grid, the bubble goes to a fixed screen position
		// with no speech tail.
		if(altar == null)
		{
			SpeechBubblePanel.CreateNew(_message, godSprite, ImageAlign.left, new Vector2(5, 8), 
			                              SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		else
		{
			// Adding 0.5 to the grid coordinates centres the bubble on the altar's cell, offset by
			// its level's world position.
			SpeechBubblePanel.CreateNew(_message, godSprite, ImageAlign.left, new Vector2(altar.ParentLevel.transform.position.x + altar.gridX + 0.5f, altar.ParentLevel.transform.position.y + altar.gridY + 0.5f), 
			                              SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	
	public void AddPietyMessage(PietyEffectBase _effect)
	{
		// The refresh event follows the log event so tab panels redraw after the new entry is
		// queued.
		EventManager.AddEvent(new AddPietyLogMessageEvent(_effect));
		EventManager.AddEvent(new UIRefreshTabPanelsEvent());
	}
	
	public void SetupGraphic()
	{

	}
	
	public void AddAltar(AltarInteraction _altar)
	{
		altarList.Add(_altar);
	}
	
	/// <summary>
	/// Despite the name, no distance is measured: one qualifying altar is picked at random, where
	/// qualifying means same god type, on the current grid and revealed.
	/// </summary>
	protected AltarInteraction GetNearestAltar()
	{
		List<AltarInteraction> exploredAltars = new List<AltarInteraction>();
		
		foreach(AltarInteraction altar in altarList)
		{
			if(altar != null && altar.god.GetType() == this.GetType()
			   && altar.ParentLevel == GameManager.gridManager.CurrentGrid
			   && altar.ParentLevel.IsRevealed(altar.gridX, altar.gridY) == true)
			{
				exploredAltars.Add(altar);
			}
		}
		
		if(exploredAltars.Count > 0)
		{
			// Random.Range with int arguments excludes the upper bound, so the index stays within
			// the list.
			return exploredAltars[UnityEngine.Random.Range(0, exploredAltars.Count)];
		}
		return null;
	}

	public virtual void CreateGodMenu()
	{
		
		GodMenuPanel newPop = GodMenuPanel.CreateNew(this);
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPop));
	}
	
	public virtual GodActiveInfoPanel CreateInfoPanel()
	{
		// The panel is built once and reused, so its log handler is registered only once per god.
		if(panel == null)
		{
			panel = GodActiveInfoPanel.CreateNew(this);
		}
		
		return panel;
	}
}
