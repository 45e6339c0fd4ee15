/// <summary>
/// A boon effect with a resistance percentage, five by default, that is formatted into its short
/// description at construction. The second constructor takes the percentage as given.
/// </summary>
public class StoneHeartBoonEffect : AppliedEffect
{
	private int resistPercent;
	
	public StoneHeartBoonEffect(EffectManager _effectManager) : base(_effectManager) 
	{
		this.resistPercent = 5;
		this.UpdateDescription();
		this.spriteNum = 0xCC66;
        borderStyle = 1;
	}

	public StoneHeartBoonEffect(EffectManager _effectManager, int _resistPercent) : base(_effectManager) 
	{
		this.resistPercent = _resistPercent;
		this.UpdateDescription();
		this.spriteNum = 0xCC66;
        borderStyle = 1;
	}

	private void UpdateDescription()
	{
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonStoneHeart"), resistPercent);
	}
}
