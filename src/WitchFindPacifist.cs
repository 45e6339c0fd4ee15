/*
 * Builds a witch enemy scaled by level, with a witch portrait and a PacifistEffect tied to a
 * FindWitchEvent for itself. SetupLife fixes health at 1337 and SetupDamage sets damage to 1, each
 * after the base setup runs.
 */
using UnityEngine;

public class WitchFindPacifist : EnemyBase
{

	public WitchFindPacifist(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_WitchFind");
		spriteName = "textures/Portraits/Monster/Witch";
		spriteNumber = 22537;
		Effects.AddEffectInstance(typeof(PacifistEffect),
			new PacifistEffect(Effects, new FindWitchEvent(this)));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 1337;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 1;
	}
}
