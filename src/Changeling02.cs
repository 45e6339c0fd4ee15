/// <summary>
/// Enemy with a localized name, sprite, hue shift and a magic-resist effect, whose life is reduced
/// to 70% of the base value.
/// </summary>
public class Changeling02 : EnemyBase {

	public Changeling02(int _level) : base(_level) {

		name = textManager.GetText("EnemyName_Changeling");

		spriteNumber = 8196;

		hueShift = .75f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75, 100));

	}


	protected override void SetupLife() {

		base.SetupLife();

		// The cast truncates, so a base HealthMax of 45 becomes 31 (45 * 0.7 = 31.5).
		HealthMax = (int)(HealthMax * .7f);

		Health = HealthMax;

	}
}
