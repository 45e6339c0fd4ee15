using System;

/// <summary>
/// Serpent that strikes first and poisons on hit.
/// </summary>
public class FirstStrikeSerpent : EnemyBase
{
	public FirstStrikeSerpent(Int32 _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Serpent");
		spriteNumber = 5125;

		// Add poison strike effect.
		Effects.AddEffect(typeof (PoisonStrikeEffect));

		// Adds the first strike effect.
		Effects.AddEffect(typeof (FirstStrikeEffect));
	}
}
