/*
 * Default mana handler. It regenerates mana on player reveals, and on mana burn it adds a
 * PlayerManaBurnedRegenHandler that replaces it. On wizard regen, it grants a share of maximum
 * mana.
 */
using System;
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaRegenHandler : GameEventHandler
{
	public PlayerManaRegenHandler()
	{
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(PlayerManaBurnedEvent));
		typeList.Add(typeof(PlayerWizardRegenEvent));
		priority = 5;
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		PlayerObject player = GameManager.player;
		if (player.Mana < player.ManaMax && _event.regenPlayer)
		{
			// ExhaustEffect blocks regen until health is full; once it is, the effect is removed
			// and regen goes ahead on the same reveal.
			if (player.Effects.CheckEffect(typeof(ExhaustEffect)))
			{
				if (player.Health >= player.HealthMax)
				{
					player.Effects.RemoveEffect(typeof(ExhaustEffect));
				}
				else
				{
					return;
				}
			}
			EventManager.AddEvent(new PlayerManaEvent(player, player.ManaRegen));
			// The event carries the full regen amount, while the animation shows it clamped to the
			// missing mana.
			int num = Mathf.Max(0, Mathf.Min(player.ManaRegen, player.ManaMax - player.Mana));
			EventManager.AddEvent(new AnimManaRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), num, 0.1f));
		}
	}

	public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
	{
		EventManager.AddEvent(new AnimManaBurnEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
		EventManager.AddHandler(new PlayerManaBurnedRegenHandler(this));
	}

	public virtual void ProcessGameEvent(PlayerWizardRegenEvent _event)
	{
		// Wizard regen gives a quarter of max mana, rounded down, or half when GodMysteraAnnur is
		// the current god: a max of 10 gives 2 or 5.
		int num = (int)Math.Floor((double)(_event.player.ManaMax * 0.25f));
		GodHandler godHandler = (GodHandler)EventManager.GetHandlerByType(typeof(GodHandler));
		if (godHandler != null && godHandler.currentGod.GetType() == typeof(GodMysteraAnnur))
		{
			num = (int)Math.Floor((double)(_event.player.ManaMax * 0.5f));
		}
		EventManager.AddEvent(new PlayerManaEvent(_event.player, num));
	}
}
