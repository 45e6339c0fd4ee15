/// <summary>
/// Applied effect that only sets its localized boon description and icon sprite number.
/// </summary>
public class RageBoonEffect:AppliedEffect
{
	public RageBoonEffect(EffectManager _effectManager):
	base(_effectManager)
	{	
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonRage");
		spriteNum = 6151;
	}
}
