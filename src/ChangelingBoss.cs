/// <summary>
/// Boss whose portrait copies the current player's race and class, or a fixed portrait when there
/// is no player. It drops a DjinnHead, starts with first-strike and blink effects, and has twice
/// the base life.
/// </summary>
public class ChangelingBoss : EnemyBoss {

	public ChangelingBoss(int _level) : base(_level) {

		description = textManager.GetText("EnemyBossDescription_Changeling");

		location = textManager.GetText("EnemyBossLocation_Changeling");

		name = textManager.GetText("EnemyBossName_Changeling");

        speech = textManager.GetText("EnemyBossSpeech_Changeling");

        // Both branches set the sprite name and sprite number together, so the portrait path and
        // sprite index always come from the same source.
        if (GameManager.player != null)
        {
            spriteName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
            spriteNumber = GameManager.player.Class.SpriteNumber;
        }
        else
        {

            spriteName = "textures/Portraits/Human/Sorcerer";
            spriteNumber = 4102;
        }

        spriteFlip = true;

		dropItem = new DjinnHead();

		effects.AddEffect(typeof(FirstStrikeEffect));

		effects.AddEffect(typeof(BlinkEffect));

	}


	protected override void SetupLife() {

		base.SetupLife();

		// A base HealthMax of 50 becomes 100, and Health is then reset so the boss starts at full
		// life.
		HealthMax = (int)(HealthMax * 2f);

		Health = HealthMax;

	}
}
