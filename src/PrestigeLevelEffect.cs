/*
 * An effect that shows the prestige count. The constructor sets localised descriptions, a sprite
 * number and border style 1. Each Apply first lets the base apply, then writes EffectCount as the
 * corner text and rebuilds the short description from it.
 */
using UnityEngine;

public class PrestigeLevelEffect : AppliedEffect
{
	
	public PrestigeLevelEffect(EffectManager _effectManager) : base(_effectManager)
	{
        this.Description = TextManager.getTextManager().GetText("EffectDescription_PrestigeEffect");
        // Formatted with effectCount as it stands at construction; Apply later replaces this with
        // a fixed "Prestige: " text.
        this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PrestigeEffect"), effectCount);
        this.codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PrestigeEffect_codex");

        this.spriteNum = 47238;
        this.borderStyle = 1;
	}

    public override void Apply()
    {
        base.Apply();
        this.CornerText = this.EffectCount.ToString();
        this.ShortDescription = "Prestige: "+this.EffectCount;
    }
}
