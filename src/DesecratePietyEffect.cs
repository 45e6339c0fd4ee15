/// <summary>
/// A piety effect carrying localized short and long text about smashing a rival, plus a fixed
/// sprite.
/// </summary>
public class DesecratePietyEffect: PietyEffectBase
{
	public DesecratePietyEffect(int _pietyNum): base(_pietyNum)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("God_PietyLog_SmashRival");
		this.Description = TextManager.getTextManager().GetText("God_PietyLog_SmashRival_Long");
		this.spriteNum = 6145;
		return;
	}
}
