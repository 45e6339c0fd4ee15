/// <summary>
/// A boon effect that only sets its localized description, sprite and border style.
/// </summary>
public class StoneformDamageBoonEffect : AppliedEffect
{
	public StoneformDamageBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneformDamage");
		this.spriteNum = 0xCC12;
        borderStyle = 1;
	}
}
