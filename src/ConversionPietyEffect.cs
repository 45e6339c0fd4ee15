/*
 * Piety entry for a conversion, with the amount and sprite given by the caller, marked as a boon
 * cost.
 */
using System;

[Serializable]
public class ConversionPietyEffect : PietyEffectBase
{
	public ConversionPietyEffect(int _pietyNum, int _spriteNum) : base(_pietyNum)
	{
		this.ShortDescription = TextManager.getTextManager().GetText("God_PietyLog_Conversion");
		this.Description = TextManager.getTextManager().GetText("God_PietyLog_Conversion_Long");
		this.spriteNum = _spriteNum;
        this.isBoonCost = true;
    }
}
