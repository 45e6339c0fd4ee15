/*
 * Grants a one-time mana-burn immunity that lasts until the next enemy mana-burn strike.
 * PreAdditionHook drops a duplicate handler so that only one instance adds the effect. The strike
 * removes both this handler and the effect.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;


public class PlayerManaProtectHandler : GameEventHandler
{
	public PlayerManaProtectHandler()
	{
		typeList.Add(typeof(EnemyManaBurnStrikeEvent));
	}

	public override void PreAdditionHook()
	{
		GameEventHandler alreadyThere = EventManager.GetHandlerByType(typeof(PlayerManaProtectHandler));
		if (alreadyThere != null)
		{
			EventManager.RemoveHandler(this);
		}
		else
		{
			PlayerObject.GetPlayer().Effects.AddEffect(typeof(ImmuneManaBurnEffect_once));
		}
		base.PreAdditionHook();
	}

	public virtual void ProcessGameEvent(EnemyManaBurnStrikeEvent _event)
	{
		EventManager.RemoveHandler(this);
		_event.player.Effects.RemoveEffect(typeof(ImmuneManaBurnEffect_once));
	}
}
