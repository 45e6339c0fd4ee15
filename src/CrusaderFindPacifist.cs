/*
 * Crusader enemy whose PacifistEffect is bound to a FindCrusaderEvent for itself; its sprite comes
 * from the player's race portrait folder.
 */
using UnityEngine;

public class CrusaderFindPacifist : EnemyBase
{
	public CrusaderFindPacifist(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_CrusaderFind");
		string text = "Human";
		// Falls back to Human when there is no player or the race portrait is Monster.
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			text = GameManager.player.Race.PortraitName;
		}
		spriteName = "textures/Portraits/" + text + "/Crusader";
		spriteNumber = 4110;
		spriteFlip = true;
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindCrusaderEvent(this)));
	}
}
