/// <summary>
/// Applied effect holding only a localized description, sprite number and border style.
/// </summary>
public class FlamesBoonEffect : AppliedEffect
{
	public FlamesBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonFlames");
		spriteNum = 52294;
		borderStyle = 1;
	}
}
