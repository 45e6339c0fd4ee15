/*
 * Game-event logic for a god that offers pacts, together with the effects, events and fixed piety
 * costs that the pacts use. The handler signs up for boon events: each one adds a pact effect to
 * the player, announces a PactAcceptEvent and marks the god's boons used. While a pact effect is
 * present, the matching gameplay event queues a Trigger event at the end of the queue. The Trigger
 * handler then checks the player's piety, logs a piety-cost effect and grants that pact's reward.
 * The handler keeps one piece of state, a list of enemies that have already set off the body pact.
 * PactmakerGenerator lays out a separate arena map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Holds a list of game events that FireEvents raises. Merging two of these effects moves all
/// pending events into one instance.
/// </summary>
public class PacifistEffect : AppliedEffect
{
	/// <summary>
	/// Starts empty in both constructors and is never null. CombineEffect can add more events to
	/// it.
	/// </summary>
	protected List<GameEvent> clickEvents;
	/// <summary>
	/// A null click event is skipped, so this constructor can also produce an effect with no
	/// events.
	/// </summary>
	public PacifistEffect(EffectManager _effectManager, GameEvent _clickEvent) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PacifistEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PacifistEffect");
		spriteNum = 47149;
		borderStyle = 1;
		showCodex = false;
		clickEvents = new List<GameEvent>();
		if (_clickEvent != null)
		{
			clickEvents.Add(_clickEvent);
		}
	}
	/// <summary>
	/// This variant has no events and sets visible to false, unlike the other constructor.
	/// </summary>
	public PacifistEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PacifistEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PacifistEffect");
		spriteNum = 47149;
		borderStyle = 1;
		visible = false;
		showCodex = false;
		clickEvents = new List<GameEvent>();
	}
	/// <summary>
	/// Queues every stored event through EventManager. The list is not cleared here, so a second
	/// call queues the same events again.
	/// </summary>
	public void FireEvents()
	{
		foreach (GameEvent gameEvent in clickEvents)
		{
			EventManager.AddEvent(gameEvent);
		}
	}
	/// <summary>
	/// Runs the base merge, then moves the other effect's events to the end of this list. Merging
	/// with anything that is not a PacifistEffect only does the base merge.
	/// </summary>
	public override void CombineEffect(AppliedEffect _effect)
	{
		base.CombineEffect(_effect);
		PacifistEffect pacifistEffect = _effect as PacifistEffect;
		if (pacifistEffect != null)
		{
			clickEvents.AddRange(pacifistEffect.clickEvents);
			// The source list is emptied so the moved events are owned by one effect only and are
			// not fired twice.
			pacifistEffect.clickEvents.Clear();
		}
	}
}
/// <summary>
/// Carries the god whose pact was accepted. Each boon handler below raises it.
/// </summary>
public class PactAcceptEvent : GameEvent
{
	public GodBase god;
	public PactAcceptEvent(GodBase _god)
	{
		god = _god;
	}
}
/// <summary>
/// The value passed to the base constructor is the piety amount that LogPietyEffect reports through
/// PietyNum. The Trigger handler only applies this cost when the player's piety is at least 4.
/// </summary>
public class PactAlchemistPiety : PietyEffectBase
{
	public PactAlchemistPiety() : base(-4)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Pactmaker");
		Description = TextManager.getTextManager().GetText("GodHappy_Pactmaker_codex");
		spriteNum = 52300;
		borderStyle = 1;
	}
}
public class PactBodyPiety : PietyEffectBase
{
	public PactBodyPiety() : base(-4)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Pactmaker");
		Description = TextManager.getTextManager().GetText("GodHappy_Pactmaker_codex");
		spriteNum = 52301;
		borderStyle = 1;
	}
}
/// <summary>
/// This is the only pact piety effect with a positive value, 50. It is logged when the consensus
/// boon lowers PietyMax by the same 50.
/// </summary>
public class PactConsensusPiety : PietyEffectBase
{
	public PactConsensusPiety() : base(50)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Pactmaker_Consensus");
		Description = TextManager.getTextManager().GetText("GodHappy_Pactmaker_Consensus_codex");
		spriteNum = 52303;
		borderStyle = 1;
	}
}
/// <summary>
/// Builds a map of any given size in which every cell is Passable except seven Destructible cells,
/// and it always returns (9, 0).
/// </summary>
public class PactmakerGenerator : GeneratorBase
{
	public PactmakerGenerator(int _xBlocks, int _yBlocks)
	{
		xBlocks = _xBlocks;
		yBlocks = _yBlocks;
	}
	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos result = base.Generate(_gridLevel);
		// The base result is replaced by the fixed cell (9, 0).
		result = new GridPos(9, 0);
		gridLevel.ResetGrid();
		for (int i = 0; i < xBlocks; i++)
		{
			for (int j = 0; j < yBlocks; j++)
			{
				GridPos pos = new GridPos(i, j);
				gridLevel.SetGridFlags(pos, GridFlags.Passable);
			}
		}
		// Covers the 3 by 3 block from (8,8) to (10,10) but skips (9,9) and (9,8), so 7 cells
		// become Destructible. (9,8) stays Passable and makes an opening from the top into the
		// passable centre (9,9).
		for (int k = 8; k < 11; k++)
		{
			for (int l = 8; l < 11; l++)
			{
				if (k != 9 || l != 9)
				{
					if (k != 9 || l != 8)
					{
						GridPos pos2 = new GridPos(k, l);
						gridLevel.SetGridFlags(pos2, GridFlags.Destructible);
					}
				}
			}
		}
		return result;
	}
}
/// <summary>
/// Passes 100 to the base constructor. Each type added to typeList is an event this handler
/// receives through a matching ProcessGameEvent overload.
/// </summary>
public class PactmakerHandler : GameEventHandler
{
	/// <summary>
	/// Enemies that have already queued a body-pact trigger. An entry is removed when that enemy
	/// dies or is quietly removed, so each enemy can trigger the body pact once while it is
	/// present.
	/// </summary>
	private List<EnemyBase> enemyDealtDamage;
	private GodBase god;
	public PactmakerHandler(GodBase _god) : base(100)
	{
		enemyDealtDamage = new List<EnemyBase>();
		typeList.Add(typeof(EnemyQuietRemoveEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(QuaffHealthPotionEvent));
		typeList.Add(typeof(QuaffManaPotionEvent));
		typeList.Add(typeof(HealGlyphCastEvent));
		typeList.Add(typeof(FirstStrikeGlyphCastEvent));
		typeList.Add(typeof(MightGlyphCastEvent));
		typeList.Add(typeof(DeathProtectionGlyphCastEvent));
		typeList.Add(typeof(FireballGlyphCastEvent));
		typeList.Add(typeof(PoisonGlyphCastEvent));
		typeList.Add(typeof(PetrifyGlyphCastEvent));
		typeList.Add(typeof(WallBlastGlyphCastEvent));
		typeList.Add(typeof(KnockBackGlyphCastEvent));
		typeList.Add(typeof(RevealGlyphCastEvent));
		typeList.Add(typeof(SummonGlyphCastEvent));
		typeList.Add(typeof(SwapGlyphCastEvent));
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerConvertItemEvent));
		// PlayerConvertItemEvent is also registered in simulatedTypeList, so
		// ProcessSimulatedGameEvent can adjust previewed conversions as well as real ones.
		simulatedTypeList.Add(typeof(PlayerConvertItemEvent));
		typeList.Add(typeof(BoonScholarPactEvent));
		typeList.Add(typeof(BoonWarriorPactEvent));
		typeList.Add(typeof(BoonAlchemistPactEvent));
		typeList.Add(typeof(BoonMindPactEvent));
		typeList.Add(typeof(BoonBodyPactEvent));
		typeList.Add(typeof(BoonSpiritPactEvent));
		typeList.Add(typeof(BoonConsensusEvent));
		typeList.Add(typeof(TriggerScholarPactEvent));
		typeList.Add(typeof(TriggerWarriorPactEvent));
		typeList.Add(typeof(TriggerAlchemistPactEvent));
		typeList.Add(typeof(TriggerMindPactEvent));
		typeList.Add(typeof(TriggerBodyPactEvent));
		typeList.Add(typeof(TriggerSpiritPactEvent));
		god = _god;
		// If the player has either effect when the handler is created, all of this god's boons are
		// marked used at once.
		if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)) || GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
		{
			_god.SetAllBoonsUsed();
		}
	}
	/// <summary>
	/// Records the effect as a piety message on the god, then raises a PlayerPietyEvent for its
	/// PietyNum. Boon costs pass an extra true flag, and ordinary costs use the two-argument form.
	/// </summary>
	protected virtual void LogPietyEffect(PietyEffectBase _effect)
	{
		god.AddPietyMessage(_effect);
		if (_effect.IsBoonCost)
		{
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, _effect.PietyNum, true));
			return;
		}
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, _effect.PietyNum));
	}
	/// <summary>
	/// Drops the enemy from the body-pact list, so the list does not keep enemies that are no
	/// longer present.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
	{
		if (enemyDealtDamage.Contains(_event.enemy))
		{
			enemyDealtDamage.Remove(_event.enemy);
		}
	}
	/// <summary>
	/// Each Trigger handler checks the same piety amount its cost effect carries, here 10 against
	/// PactScholarPiety's -10. Below that amount nothing happens. At or above it, the handler heals
	/// 9999 and adds a MightHandler, but only if none is registered yet.
	/// </summary>
	public virtual void ProcessGameEvent(TriggerScholarPactEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Piety >= 10)
		{
			LogPietyEffect(new PactScholarPiety());
			player.AddHealth(9999, true);
			GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(MightHandler));
			if (handlerByType == null)
			{
				EventManager.AddHandler(new MightHandler());
			}
		}
	}
	/// <summary>
	/// Needs 3 piety. Raises HealthMax by 1 and raises Health only if the player was at full health
	/// before. Example: at 20 of 20, the max becomes 21, Health equals 21 - 1, so Health becomes
	/// 21. At 15 of 20, the player ends at 15 of 21.
	/// </summary>
	public virtual void ProcessGameEvent(TriggerWarriorPactEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Piety >= 3)
		{
			LogPietyEffect(new PactWarriorPiety());
			player.HealthMax++;
			if (player.Health == player.HealthMax - 1)
			{
				player.Health = player.HealthMax;
			}
		}
	}
	/// <summary>
	/// Needs 4 piety and queues an ExperienceEvent for the player with no source and the values 3
	/// and 3.
	/// </summary>
	public virtual void ProcessGameEvent(TriggerAlchemistPactEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Piety >= 4)
		{
			LogPietyEffect(new PactAlchemistPiety());
			EventManager.AddEvent(new ExperienceEvent(player, null, 3, 3));
		}
	}
	/// <summary>
	/// Has an empty body, so mind pact triggers queued by CatchSpells have no effect here.
	/// </summary>
	public virtual void ProcessGameEvent(TriggerMindPactEvent _event)
	{
	}
	/// <summary>
	/// Needs 4 piety and adds a physical and a magic resist effect, each with value 1 and capped by
	/// the player's MaxResistance.
	/// </summary>
	public virtual void ProcessGameEvent(TriggerBodyPactEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Piety >= 4)
		{
			LogPietyEffect(new PactBodyPiety());
			player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(GameManager.player.Effects, 1f, GameManager.player.MaxResistance));
			player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(GameManager.player.Effects, 1f, GameManager.player.MaxResistance));
		}
	}
	/// <summary>
	/// Needs 5 piety and adds 15 to the player's conversion amount. ProcessSimulatedGameEvent
	/// mirrors this same amount and threshold.
	/// </summary>
	public virtual void ProcessGameEvent(TriggerSpiritPactEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Piety >= 5)
		{
			LogPietyEffect(new PactSpiritPiety());
			player.AddConversionAmount(15);
		}
	}
	/// <summary>
	/// The trigger goes to the end of the queue, so it runs after events already waiting, including
	/// those caused by the level up.
	/// </summary>
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Effects.CheckEffect(typeof(ScholarPactEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new TriggerScholarPactEvent());
		}
	}
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		PlayerObject player = GameManager.player;
		// Enemies carrying NoExperienceEffect never set off the warrior pact.
		if (player.Effects.CheckEffect(typeof(WarriorPactEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new TriggerWarriorPactEvent());
		}
		if (enemyDealtDamage.Contains(_event.enemy))
		{
			enemyDealtDamage.Remove(_event.enemy);
		}
	}
	public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Effects.CheckEffect(typeof(AlchemistPactEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new TriggerAlchemistPactEvent());
		}
	}
	/// <summary>
	/// Both potion kinds set off the same alchemist trigger.
	/// </summary>
	public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Effects.CheckEffect(typeof(AlchemistPactEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new TriggerAlchemistPactEvent());
		}
	}
	/// <summary>
	/// Shared by every glyph-cast handler below, so any of the listed spells queues a mind pact
	/// trigger while MindPactEffect is present.
	/// </summary>
	private void CatchSpells()
	{
		PlayerObject player = GameManager.player;
		if (player.Effects.CheckEffect(typeof(MindPactEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new TriggerMindPactEvent());
		}
	}
	public virtual void ProcessGameEvent(HealGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(FirstStrikeGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(MightGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(RevealGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(SummonGlyphCastEvent _event)
	{
		CatchSpells();
	}
	public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
	{
		CatchSpells();
	}
	/// <summary>
	/// Queues one body-pact trigger per enemy: the first damaging melee hit from an enemy without
	/// NoExperienceEffect adds it to enemyDealtDamage, and later hits from that enemy are ignored.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (_event.dealsDamage && player.Effects.CheckEffect(typeof(BodyPactEffect)) && !enemyDealtDamage.Contains(_event.enemy) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			EventManager.AddEventAtEndOfQueue(new TriggerBodyPactEvent());
			enemyDealtDamage.Add(_event.enemy);
		}
	}
	public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Effects.CheckEffect(typeof(SpiritPactEffect)))
		{
			// Unlike the other triggers, this one is added with AddEvent, not at the end of the
			// queue.
			EventManager.AddEvent(new TriggerSpiritPactEvent());
		}
	}
	/// <summary>
	/// Adjusts a previewed conversion so it matches what the real trigger would add: 15 more, only
	/// with SpiritPactEffect and at least 5 piety.
	/// </summary>
	public virtual void ProcessSimulatedGameEvent(PlayerConvertItemEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Effects.CheckEffect(typeof(SpiritPactEffect)) && player.Piety >= 5)
		{
			_event.conversionAmount += 15;
		}
	}
	/// <summary>
	/// Every pact boon follows the same steps: add the pact effect, raise PactAcceptEvent for this
	/// handler's god, mark all of the event's god's boons used, and activate that god's altar. The
	/// pacts therefore exclude each other.
	/// </summary>
	public virtual void ProcessGameEvent(BoonScholarPactEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(ScholarPactEffect));
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetAllBoonsUsed();
		_event.god.ActivateAltar();
	}
	public virtual void ProcessGameEvent(BoonWarriorPactEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(WarriorPactEffect));
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetAllBoonsUsed();
		_event.god.ActivateAltar();
	}
	public virtual void ProcessGameEvent(BoonAlchemistPactEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(AlchemistPactEffect));
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetAllBoonsUsed();
		_event.god.ActivateAltar();
	}
	public virtual void ProcessGameEvent(BoonMindPactEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(MindPactEffect));
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetAllBoonsUsed();
		_event.god.ActivateAltar();
	}
	public virtual void ProcessGameEvent(BoonBodyPactEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(BodyPactEffect));
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetAllBoonsUsed();
		_event.god.ActivateAltar();
	}
	public virtual void ProcessGameEvent(BoonSpiritPactEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(SpiritPactEffect));
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetAllBoonsUsed();
		_event.god.ActivateAltar();
	}
	public virtual void ProcessGameEvent(BoonConsensusEvent _event)
	{
		// Unlike the pacts, this boon lowers PietyMax by 50, adds a marker effect and logs a +50
		// piety effect. It marks only this boon used, so other boons stay available.
		GameManager.player.PietyMax -= 50;
		GameManager.player.Effects.AddEffect(typeof(LosePietyMaxBoonEffect));
		LogPietyEffect(new PactConsensusPiety());
		EventManager.AddEvent(new PactAcceptEvent(god));
		_event.god.SetBoonUsed(_event);
		_event.god.ActivateAltar();
	}
}
public class PactScholarPiety : PietyEffectBase
{
	public PactScholarPiety() : base(-10)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Pactmaker");
		Description = TextManager.getTextManager().GetText("GodHappy_Pactmaker_codex");
		spriteNum = 52298;
		borderStyle = 1;
	}
}
public class PactSpiritPiety : PietyEffectBase
{
	public PactSpiritPiety() : base(-5)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Pactmaker");
		Description = TextManager.getTextManager().GetText("GodHappy_Pactmaker_codex");
		spriteNum = 52302;
		borderStyle = 1;
	}
}
public class PactWarriorPiety : PietyEffectBase
{
	public PactWarriorPiety() : base(-3)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_Pactmaker");
		Description = TextManager.getTextManager().GetText("GodHappy_Pactmaker_codex");
		spriteNum = 52299;
		borderStyle = 1;
	}
}
