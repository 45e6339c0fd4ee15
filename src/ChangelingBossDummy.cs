/// <summary>
/// Changeling boss variant that is hidden from the codex. It uses a fixed sprite, has a death-gaze
/// strike alongside first strike, and has 1.2 times base life.
/// </summary>
public class ChangelingBossDummy : EnemyBoss {
	public ChangelingBossDummy(int _level) : base(_level) {

		showCodex = false;

		name = textManager.GetText("EnemyBossName_Changeling");

		speech = textManager.GetText("EnemyBossSpeech_Changeling");

		spriteNumber = 8202;

		dropItem = new DjinnHead();

		effects.AddEffect(typeof(FirstStrikeEffect));

		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1f));

	}


	protected override void SetupLife() {

		base.SetupLife();

		// A base of 51 gives 61.2, which the cast truncates to 61.
		HealthMax = (int)(HealthMax * 1.2f);

		Health = HealthMax;

	}
}
