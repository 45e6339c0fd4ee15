/*
 * Effect that raises the player's bonus damage percentage by bonusDamage while applied, 30 unless
 * another amount is given. Both constructors format the descriptions with the amount.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerBerserkEffect : AppliedEffect
{
	public int bonusDamage;
	
	public PlayerBerserkEffect(EffectManager _effectManager) 
		: base(_effectManager)
	{
		this.bonusDamage = 30;
		this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerBerserkEffect"),
		                                 this.bonusDamage);
		this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerBerserkEffect"),
		                                 this.bonusDamage);
		this.spriteNum = 6167;
	}

	public PlayerBerserkEffect(EffectManager _effectManager, int _bonusDamage) 
		: base(_effectManager)
	{
		this.bonusDamage = _bonusDamage;
		this.Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerBerserkEffect"),
		                                 this.bonusDamage);
		this.ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerBerserkEffect"),
		                                 this.bonusDamage);
		this.spriteNum = 6167;
	}

	/// <summary>
	/// Apply adds bonusDamage and Remove subtracts the same field. If bonusDamage changed in
	/// between, the player's percentage would be left off by the difference.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		GameManager.player.BonusDamagePercentage += this.bonusDamage;
	}
	
	public override void Remove()
	{
		base.Remove();
		GameManager.player.BonusDamagePercentage -= this.bonusDamage;
	}
}
