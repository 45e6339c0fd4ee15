/// <summary>
/// Applied effect that only sets its localized boon description and icon sprite number.
/// </summary>
public class ReflexBoonEffect:AppliedEffect
{
	public ReflexBoonEffect(EffectManager _effectManager):
	base(_effectManager)
	{	
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonReflex");
		spriteNum = 6158;
	}
}
