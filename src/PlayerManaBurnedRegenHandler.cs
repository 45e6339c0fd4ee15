/*
 * Replaces the normal mana regen handler while the player is mana-burned. It zeros mana, adds
 * ManaBurnEffect, removes the old handler when it is added itself, and puts the old handler back
 * on a cure event. Here, reveals only play a regen animation and post no PlayerManaEvent.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaBurnedRegenHandler : PlayerManaRegenHandler
{
	public PlayerManaBurnedRegenHandler(PlayerManaRegenHandler _oldManaHandler)
	{
		oldManaHandler = _oldManaHandler;
		// Mana drops to zero as soon as the handler is built, before it is even added.
		GameManager.player.Mana = 0;
		priority = 5;
		typeList.Clear();
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(PlayerManaBurnCureEvent));
		typeList.Add(typeof(PlayerManaBurnedEvent));
		typeList.Add(typeof(PlayerWizardRegenEvent));
		typeList.Add(typeof(RevealEvent));
	}

	public override void PreAdditionHook()
	{
		if (oldManaHandler == null)
		{
			oldManaHandler = EventManager.GetHandlerByType(typeof(PlayerManaRegenHandler));
		}
		PlayerObject.GetPlayer().Effects.AddEffect(typeof(ManaBurnEffect));
		if (oldManaHandler != null)
		{
			EventManager.RemoveHandler(oldManaHandler);
		}
		base.PreAdditionHook();
	}

	public override void ProcessGameEvent(RevealEvent _event)
	{
		if (_event.regenPlayer)
		{
			PlayerObject player = GameManager.player;
			// The animated amount is the regen clamped to the room left: a regen of 3 with 9 of 10
			// mana shows 1.
			int regenAmount = Mathf.Max(0, Mathf.Min(player.ManaRegen, player.ManaMax - player.Mana));
			EventManager.AddEvent(new AnimManaburnRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), regenAmount, 0.1f));
		}
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
	}

	public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
	{
		GameManager.player.Mana = 0;
	}

	public virtual void ProcessGameEvent(PlayerManaBurnCureEvent _event)
	{
		// Without a stored old handler, the cure is ignored and this handler stays active.
		if (oldManaHandler != null)
		{
			EventManager.RemoveHandler(this);
			PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ManaBurnEffect));
			EventManager.AddHandler(oldManaHandler);
		}
	}


	// # FIELDS #

	protected GameEventHandler oldManaHandler;
}
