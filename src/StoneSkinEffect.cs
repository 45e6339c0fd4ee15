/*
 * A stacking stone skin effect. Each time it is applied, it adds a 20 percent physical resistance
 * effect, capped at the player's maximum resistance or at 75 when there is no player, and
 * refreshes its descriptions and stack text. Remove builds a matching resistance effect and asks
 * the effect manager to remove that instance.
 */
using System.Collections.Generic;

public class StoneSkinEffect : AppliedEffect
{
	protected PhysicalResistEffect resistance;

	public StoneSkinEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect"), 20);
		this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), 1);
        this.codexDescription = TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect_codex");
        this.codexShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect_codex");
		this.spriteNum = 0xB841;
        borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();
		int maxresist = 75;
		if(GameManager.player != null)
		{
			maxresist = GameManager.player.MaxResistance;
		}
		resistance = new PhysicalResistEffect(this.effectManager, 20f, maxresist);
		this.effectManager.AddEffectInstance(typeof(PhysicalResistEffect), resistance);
		// The long description uses the new resistance's percentage. The corner shows effectCount
		// only when it is above one: 3 stacks show "3", and 1 stack shows nothing.
		this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect"), resistance.resistancePercentage);
		this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), this.effectCount);
		if(this.effectCount > 1)
		{
			this.CornerText = this.effectCount.ToString();
		}
		else
		{
			this.CornerText = string.Empty;
		}
		if(((int)effectManager.AffectedEntity & 1) > 0)
		{
			EventManager.AddEvent(new TestRoboCopEvent());
		}
	}

	public override void Remove()
	{
		base.Remove();
		int maxresist = 75;
		if(GameManager.player != null)
		{
			maxresist = GameManager.player.MaxResistance;
		}
		resistance = new PhysicalResistEffect(this.effectManager, 20f, maxresist);
		this.effectManager.RemoveEffectInstance(typeof(PhysicalResistEffect), resistance);
	}
}
