/// <summary>
/// Status effect that only sets its description text and icon sprite.
/// </summary>
public class MiningBoonEffect : AppliedEffect
{
	public MiningBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonMining");

		spriteNum = 6175;
	}

}
