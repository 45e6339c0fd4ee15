/*
 * Tracks a stackable corrosion effect on the player or an enemy. After each application or removal
 * it updates its description text and corner badge to match the stack count in effectCount. Apply
 * also plays a corrosion sound when the player is affected and adds an entry to the enemy codex.
 */
using System.Collections.Generic;
using UnityEngine;

public class CorrodedEffect : AppliedEffect
{
	public CorrodedEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		// A new effect shows a count of 1 until Apply reformats the text with the real count.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), 1);
		codexDescription = TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect_codex");
		codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect_codex");
		spriteNum = 47126;
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();
		// This is a flag test, so any AffectedEntity value that includes Player plays the sound.
		if ((effectManager.AffectedEntity & Affects.Player) > Affects.None)
		{
			EventManager.AddEvent(new AudioCorrosionEvent(0f, true));
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), effectCount);
		EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
		// The corner badge appears only from the second stack on; for example, effectCount 3 shows
		// "3".
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}
	}

	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CorrodedEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_CorrodedEffect"), effectCount);
		// At one stack or fewer the badge is cleared.
		if (effectCount > 1)
		{
			CornerText = effectCount.ToString();
		}
		else
		{
			CornerText = string.Empty;
		}
	}
}
