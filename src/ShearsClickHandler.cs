/*
 * Swaps in a temporary click mode while shears are in use. The constructor queues a spell-load
 * animation built from two particle layers and changes which event types this handler accepts. A
 * left click on a revealed enemy that the current path can reach either kills an eligible plant or
 * fires a pacifist target's effect. Right clicks, RemoveClickHandlerEvent and, through a queued
 * RemoveClickHandlerEvent, inventory use or drag all end the mode via RemoveHandler, which puts
 * back the handler saved in oldClickHandler.
 */
using UnityEngine;

public class ShearsClickHandler : ClickHandler
{
	protected InventoryItem wand;

	public ShearsClickHandler(GameEventHandler _oldClickHandler, InventoryItem _wand)
	{
		this.oldClickHandler = _oldClickHandler;
		this.wand = _wand;
		AnimBase animBase = AnimBase.CreateNew(true);
		AnimParticles animParticles = AnimParticles.CreateNew("textures/particles/smokeparticle01", 0.2f, 0.35f, 0.2f, 0.65f, 0.1f, 0.3f, 0x32, 0x46, new Color[]
		{
			new Color(1f, 1f, 1f, 0f),
			new Color(0.73f, 0.47f, 0.12f, 0.8f),
			new Color(0.6f, 0.35f, 0.09f, 0.6f),
			new Color(0.5f, 0.3f, 0.4f, 0.4f),
			new Color(0f, 0f, 0f, 0f)
		}, false, new Vector3(0f, -1.3f, 0f), new Vector3(1f, 1.2f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
		animParticles.SimulateInWorldSpace = true;
		animBase.AddChildAnim(animParticles);
		animParticles = AnimParticles.CreateNew("textures/particles/sparkleparticle", 0.1f, 0.6f, -0.2f, 0.65f, 0.1f, 0.3f, 0x14, 0x19, new Color[]
		{
			new Color(0f, 0.68f, 1f, 1f),
			new Color(0f, 0.847f, 1f, 1f),
			new Color(0f, 0.6f, 0.71f, 1f),
			new Color(0f, 0.24f, 0.505f, 0.7f),
			new Color(0f, 0.137f, 0.29f, 0f)
		}, false, new Vector3(0f, -0.2f, 0f), new Vector3(1.5f, 1.7f, 0f), new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.3f, 0f), true, ParticleShaderEnum.alpha_blended, true, 20f, false);
		animParticles.SimulateInWorldSpace = true;
		animBase.AddChildAnim(animParticles);
		EventManager.AddEventAtEndOfQueue(new AnimSpellLoadEvent(animBase));
		// Removing GridDoubleClickEvent keeps double clicks out of this handler, while the added
		// types route right clicks, inventory use and drag, and PetrifyGlyphCastEvent here.
		this.typeList.Remove(typeof(GridDoubleClickEvent));
		this.typeList.Add(typeof(PetrifyGlyphCastEvent));
		this.typeList.Add(typeof(GridRightClickEvent));
		this.typeList.Add(typeof(InventoryTryUseItemEvent));
		this.typeList.Add(typeof(InventoryDragItemEvent));
	}

	public override void ProcessGameEvent(GridClickEvent _event)
	{
		int x = _event.mousePos.x;
		int y = _event.mousePos.y;
		// All four checks must pass: in bounds, revealed, a valid current path, and an enemy on
		// the cell. Otherwise the click does nothing and the shears mode stays active.
		bool validTarget = GameManager.gridManager.CurrentGrid.InBounds(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y) && GameManager.interfaceManager.pathManager.IsValid && GameManager.gridManager.CurrentGrid.IsEnemy(x, y);
		if (validTarget)
		{
			EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
			bool isPacifist = enemy.Effects.CheckEffect(typeof(PacifistEffect));
			// Only non-boss enemies whose type derives from PlantBase and that lack the pacifist
			// effect can be sheared. IsSubclassOf excludes an enemy whose exact type is PlantBase.
			bool canShear = !enemy.IsBoss && enemy.GetType().IsSubclassOf(typeof(PlantBase)) && !isPacifist;
			if (canShear)
			{
				// The player first moves to the path destination, and then the enemy's level is
				// set to the player's level before any death event is queued.
				EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
				enemy.Level = GameManager.player.Level;
				EventManager.AddEvent(new AnimSlayEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0f));
				EventManager.AddEvent(new AudioSpellFailEvent(0f));
				// The effect changes (bloodless added, curse strike and undead removed) are made
				// before EnemyDeathEvent is queued, so the death is handled with the enemy already
				// in this state.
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
				// Each shear yields one PlantMatterItem, and then the handler removes itself, so a
				// single use of the shears affects one target.
				EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PlantMatterItem()));
				this.RemoveHandler();
			}
			else
			{
				// A pacifist target still consumes the use: the player moves, the effect fires its
				// events and the mode ends. This applies to bosses too, because it is reached
				// through the else branch. A non-plant enemy without the pacifist effect leaves
				// the mode active.
				bool pacifistTarget = isPacifist;
				if (pacifistTarget)
				{
					EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y));
					PacifistEffect pacifistEffect = (PacifistEffect)enemy.Effects.GetEffectInstance(typeof(PacifistEffect));
					pacifistEffect.FireEvents();
					this.RemoveHandler();
				}
			}
		}
	}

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
		// Removal is deferred by queuing RemoveClickHandlerEvent at the end of the queue instead
		// of calling RemoveHandler directly.
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	public virtual void ProcessGameEvent(InventoryDragItemEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new RemoveClickHandlerEvent());
	}

	/// <summary>
	/// Unregisters this handler, re-registers the one saved at construction, clears the cursor
	/// animation and plays the cancel sound. Successful shears, a pacifist hit and every cancel
	/// path all share this route.
	/// </summary>
	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		EventManager.AddHandler(this.oldClickHandler);
		EventManager.AddEvent(new AnimClearMouseEvent());
		EventManager.AddEvent(new AudioPetrifyCancelEvent(0f));
	}
}
