/*
 * Piety log entry for worshipping Jehora; it carries the granted amount along with the worship
 * text and icon.
 */
using UnityEngine;
public class JehoraOnWorshipPiety : PietyEffectBase
{
	public JehoraOnWorshipPiety(int _pietyNum) : base(_pietyNum)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("GodOnWorship_JehoraJeheyu");
		this.Description = TextManager.getTextManager().GetText("GodOnWorship_JehoraJeheyu_codex");
		this.spriteNum = 52234;
	}
}
