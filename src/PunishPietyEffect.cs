/// <summary>
/// Piety log entry for a god's punishment; it changes no piety and shows the punishing god's icon.
/// </summary>
public class PunishPietyEffect : PietyEffectBase
{
	public PunishPietyEffect(int _spriteNum) : base(0)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("God_PietyLog_Punish");
		this.Description = TextManager.getTextManager().GetText("God_PietyLog_Punish_Long");
		this.spriteNum = _spriteNum;
	}
}
