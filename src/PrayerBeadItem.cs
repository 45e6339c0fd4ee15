/*
 * Prayer bead item that grants a magic resist effect while held. Enchant permanently adds one max
 * health, one bonus damage percent and a second resist effect to the current player, and switches
 * the item's text and sprite. RemovedFromInventory removes one resist effect and, if the bead is
 * enchanted, also reverts those stat gains and removes the second effect.
 */
using UnityEngine;

public class PrayerBeadBoonEffect : AppliedEffect
{
	public PrayerBeadBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		this.Description = TextManager.getTextManager().GetText("EffectDescription_BoonPrayerBead");
		this.spriteNum = 52283;
		this.borderStyle = 1;
	}
}
public class PrayerBeadItem : InventoryItem
{
	public PrayerBeadItem() : base(0, -1, TextManager.getTextManager().GetText("InvItemName_PrayerBead"), "textures/Bang", InventoryItemType.avariceItem)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PrayerBead");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PrayerBead");
		this.SetAllSpriteNumbers(25604);
		// Integer Random.Range excludes its upper bound, so each offset axis is -1/30, 0 or 1/30.
		this.hueShift = Random.Range(-0.05f, 0.05f);
		this.randomPositionOffset = default(Vector3);
		this.randomPositionOffset.x = Random.Range(-1, 2) / 30f;
		this.randomPositionOffset.y = Random.Range(-1, 2) / 30f;
	}
	/// <summary>
	/// Acts on GameManager.player rather than a passed holder, and sets enchanted so that removal
	/// also undoes these gains.
	/// </summary>
	public void Enchant()
	{
		GameManager.player.HealthMax++;
		GameManager.player.BonusDamagePercentage++;
		MagicResistEffect magicResistEffect = new MagicResistEffect(GameManager.player.Effects, 1f, GameManager.player.MaxResistance);
		GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PrayerBead_Enchanted");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PrayerBead_Enchanted");
		this.SetAllSpriteNumbers(25605);
		this.enchanted = true;
	}
	public override void AddedToInventory(PlayerObject _player)
	{
		MagicResistEffect magicResistEffect = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		base.AddedToInventory(_player);
	}
	public override void RemovedFromInventory(PlayerObject _player)
	{
		MagicResistEffect magicResistEffect = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		if (this.enchanted)
		{
			GameManager.player.HealthMax--;
			GameManager.player.BonusDamagePercentage--;
			magicResistEffect = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
			_player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		}
		base.RemovedFromInventory(_player);
	}
	private bool enchanted;

	private Vector3 randomPositionOffset;
}
