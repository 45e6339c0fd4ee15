/*
 * Temporary click mode that is active while a slay wand is in use. The constructor stores the
 * previous handler, queues a two-layer particle cursor animation and changes which event types the
 * handler receives. Clicking the enemy shown in the info panel kills it instantly, unless it is a
 * boss, a plant or pacifist. The kill moves the player, adjusts the enemy's effects and level,
 * queues the death and side spawns, and uses up the wand. A right-click, an inventory use or drag,
 * or a RemoveClickHandlerEvent ends the mode. Ending it always puts the old handler back.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlayWandClickHandler : ClickHandler
{
	/// <summary>
	/// The item used up on a successful slay. Its runtime type decides whether an AnimatedArmour is
	/// spawned in place of the enemy.
	/// </summary>
	protected InventoryItem wand;

	/// <summary>
	/// The old handler is kept so that RemoveHandler can reinstall it. Double-clicks are removed
	/// from typeList, so they no longer reach this handler while it is active.
	/// </summary>
	public SlayWandClickHandler(GameEventHandler _oldClickHandler, InventoryItem _wand)
	{
		oldClickHandler = _oldClickHandler;
		wand = _wand;
		AnimBase animBase = AnimBase.CreateNew(true);
		AnimParticles animParticles = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 50, 70, new Color[]
		{
			new Color(1f, 1f, 1f, 0f),
			new Color(0.73f, 0.47f, 0.12f, 0.8f),
			new Color(0.6f, 0.35f, 0.09f, 0.6f),
			new Color(0.5f, 0.3f, 0.4f, 0.4f),
			new Color(0f, 0f, 0f, 0f)
		}, false, new Vector3(0f, -1.3f, 0f), new Vector3(1f, 1.2f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
		animParticles.SimulateInWorldSpace = true;
		animBase.AddChildAnim(animParticles);
		animParticles = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 20, 25, new Color[]
		{
			new Color(0f, 0.68f, 1f, 1f),
			new Color(0f, 0.847f, 1f, 1f),
			new Color(0f, 0.6f, 0.71f, 1f),
			new Color(0f, 0.24f, 0.505f, 0.7f),
			new Color(0f, 0.137f, 0.29f, 0f)
		}, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
		animParticles.SimulateInWorldSpace = true;
		animBase.AddChildAnim(animParticles);
		EventManager.AddEvent(new AnimSpellLoadEvent(animBase));
		typeList.Remove(typeof(GridDoubleClickEvent));
		typeList.Add(typeof(PetrifyGlyphCastEvent));
		typeList.Add(typeof(GridRightClickEvent));
		typeList.Add(typeof(InventoryTryUseItemEvent));
		typeList.Add(typeof(InventoryDragItemEvent));
	}

	/// <summary>
	/// Previews a guaranteed kill: the attack info shows the enemy at 0 health with no
	/// death-protection stacks. Experience is the lower of the two levels. For example, an enemy at
	/// level 7 and a player at level 5 give 5.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyPredictionEvent _event)
	{
		AttackInfoObject attackInfoObject = new AttackInfoObject(_event.player, _event.enemy);
		int health = _event.enemy.Health;
		attackInfoObject.enemyDeathProtectionStacks = 0;
		attackInfoObject.enemyHealthEnd = 0;
		EventManager.AddEvent(new UIProcessAttackInfoEvent(attackInfoObject, _event.enemy));
		int num = Mathf.Min(_event.enemy.Level, _event.player.Level);
		// Experience is queued as a simulated event, not a real one, because this only drives the
		// prediction.
		EventManager.AddSimulatedEvent(new ExperienceEvent(GameManager.player, _event.enemy, num));
		predictionStarted = true;
	}

	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int x = _event.mousePos.x;
		int y = _event.mousePos.y;
		// All four checks must pass: the cell is in bounds, the cell is revealed, the current path
		// is valid and the cell holds an enemy. Any other click does nothing, and the mode stays
		// active.
		if (GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid && GameManager.gridManager.CurrentGrid.IsEnemy(x, y))
		{
			EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
			// The slay only fires when the info panel already shows this same enemy. A first click
			// selects the enemy, and a second click on it confirms.
			if (GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemyInfoPanel) || GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(EnemySelectedInfoPanel))
			{
				if (((EnemyInfoPanel)GameManager.interfaceManager.PanelStack.CurrentPanel).Enemy == enemy)
				{
					bool flag = enemy.Effects.CheckEffect(typeof(PacifistEffect));
					// Bosses and plant subclasses fall through both branches. The click is
					// ignored, and the wand and the mode are kept.
					if (!enemy.IsBoss && !enemy.GetType().IsSubclassOf(typeof(PlantBase)) && !flag)
					{
						// The player first moves to the current path destination next to the
						// enemy.
						EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
						// The level is changed now, before EnemyDeathEvent is queued. Any code
						// handling that event, and the AnimatedArmour spawn below, sees the
						// player's level.
						enemy.Level = GameManager.player.Level;
						EventManager.AddEvent(new AnimSlayEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0f));
						EventManager.AddEvent(new AudioSpellFailEvent(0f));
						// The effect changes take effect at once, while the events are only
						// queued. The death is therefore processed with Bloodless present and with
						// CurseStrike and Undead gone.
						if (!enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
						{
							enemy.Effects.AddEffect(typeof(BloodlessEffect));
						}
						if (enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
						{
							enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
						}
						if (enemy.Effects.CheckEffect(typeof(UndeadEffect)))
						{
							enemy.Effects.RemoveEffect(typeof(UndeadEffect));
						}
						EventManager.AddEvent(new EnemyDeathEvent(GameManager.player, enemy));
						// A slain BridgeTroll is respawned at level 10 in the same cell, and a
						// speech bubble is shown next to the player.
						if (enemy.GetType() == typeof(BridgeTroll))
						{
							EventManager.AddEvent(new EnemySpawnEvent(typeof(BridgeTroll), 10, enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY), null));
							Vector2 bubblePosition = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
							SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTrollReborn"), enemy.GetPortrait(2f, 2f), ImageAlign.left, bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
						}
						// The armour wand also spawns an AnimatedArmour at the enemy's cell, at
						// the level set above.
						if (wand.GetType() == typeof(ArmourWandItem))
						{
							EventManager.AddEvent(new EnemySpawnEvent(typeof(AnimatedArmour), enemy.Level, enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY), null));
						}
						// The wand is used up only on a real slay, and then the mode ends.
						EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, wand));
						EventManager.AddEvent(new SlayWandEnemyEvent(enemy));
						this.RemoveHandler();
					}
					else if (flag)
					{
						// Pacifist enemies are not killed. The player still moves, the effect
						// fires its own events, and the mode ends.
						EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
						PacifistEffect pacifistEffect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
						pacifistEffect.FireEvents();
						this.RemoveHandler();
					}
				}
			}
		}
	}

	/// <summary>
	/// A right-click cancels the mode without using the wand.
	/// </summary>
	public virtual void ProcessGameEvent(GridRightClickEvent _event)
	{
		this.RemoveHandler();
	}

	public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
	{
		this.RemoveHandler();
	}

	public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
	{
		// The removal goes to the end of the queue, so the inventory event is processed before the
		// handler is swapped back.
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	/// <summary>
	/// This undoes the constructor: it restores the previous handler, clears the cursor animation
	/// and plays the cancel sound.
	/// </summary>
	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		EventManager.AddHandler(this.oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
		EventManager.AddEvent(new AudioPetrifyCancelEvent(0f));
	}
}
