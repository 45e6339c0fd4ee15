/// <summary>
/// Sets a boon effect's localised description text and its icon sprite number when it is
/// constructed.
/// </summary>
public class PhysResistGain20Effect : AppliedEffect
{
	public PhysResistGain20Effect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonPhysResistGain20");
		spriteNum = 6153;
	}
}
