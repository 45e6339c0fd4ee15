/// <summary>
/// Enemy whose portrait folder follows the player's race portrait name, falling back to Human when
/// there is no player or the race uses Monster. It drops a RealFullRejuvePotionItem and starts with
/// MagicRetaliationEffect, a BerserkerEffect built with 0.5, and DeathProtectionEffect.
/// </summary>
public class Jadetooth : EnemyBase
{
	public Jadetooth(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Jadetooth");
		spriteNumber = 4100;
		string text = "Human";
		if (GameManager.player != null && GameManager.player.Race.PortraitName != "Monster")
		{
			text = GameManager.player.Race.PortraitName;
		}
		spriteName = "textures/Portraits/" + text + "/Berserker";
		spriteFlip = true;
		dropItem = new RealFullRejuvePotionItem();
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
		Effects.AddEffect(typeof(DeathProtectionEffect));
	}
}
