/*
 * Piety effect whose value comes from the caller. TaurogHandler passes 2 per experience kill. It
 * uses Taurog's worship text.
 */
using UnityEngine;

public class TaurogOnWorshipPiety : PietyEffectBase
{
	public TaurogOnWorshipPiety( int _pietyNum) : base( _pietyNum )
	{
		ShortDescription = TextManager.getTextManager().GetText( "GodOnWorship_Taurog" );
		Description = TextManager.getTextManager().GetText( "GodOnWorship_Taurog_codex" );
		spriteNum = 52237;
	}
}
