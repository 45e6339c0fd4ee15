/*
 * Declares an event that names the enemy that took the action and reports it through ToString,
 * together with a hidden effect that shows an icon and localized description texts.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class PaladinBronzeSpeakEvent : GameEvent
{
	public EnemyBase actor;
	public PaladinBronzeSpeakEvent(EnemyBase _actor)
	{
		actor = _actor;
	}
	/// <summary>
	/// Appends a fixed phrase to the base text. The actor is not included in the string.
	/// </summary>
	public override string ToString()
	{
		return base.ToString() + "spoke to bronze vampire ";
	}
}
public class PaladinHolyHandsEffect : AppliedEffect
{
	public PaladinHolyHandsEffect(EffectManager _effectManager) : base(_effectManager)
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyHands");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyHands");
		spriteNum = 47196;
		borderStyle = 72;
	}
}
