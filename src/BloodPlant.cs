/// <summary>
/// Five blood plant variants that differ only in name key, sprite number and hue shift. Each one,
/// like BloodPlantBase, adds immunity to magic, no experience and BloodlessEffect, so
/// BloodPickupHandler spawns no blood when one dies.
/// </summary>
public class BloodPlant1 : BloodPlantBase
{
	public BloodPlant1(int _level) : base ( _level )
	{
		name = textManager.GetText("EnemyName_BloodPlant1"); 
		 
		spriteNumber = 0x1407;
		 
		hueShift = 0.75f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
	 	Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}
}

public class BloodPlant2 : BloodPlantBase
{
	public BloodPlant2(int _level) : base ( _level )
	{ 
		name = textManager.GetText("EnemyName_BloodPlant2"); 

		spriteNumber = 0x140B;	

		hueShift = 0.66f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}
}

public class BloodPlant3 : BloodPlantBase
{
	public BloodPlant3(int _level) : base ( _level )
	{ 
		name = textManager.GetText("EnemyName_BloodPlant3"); 

		spriteNumber = 0x1408;	

		hueShift = 0.23f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}
}

public class BloodPlant4 : BloodPlantBase
{
	public BloodPlant4(int _level) : base ( _level )
	{
		name = textManager.GetText("EnemyName_BloodPlant4"); 

		spriteNumber = 0x1409;	

		hueShift = 0.92f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}
}

public class BloodPlant5 : BloodPlantBase
{
	public BloodPlant5(int _level) : base ( _level )
	{
		name = textManager.GetText("EnemyName_BloodPlant5"); 

		spriteNumber = 0x140A;	

		hueShift = 0.5f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}
}

/// <summary>
/// Plant base whose constructor gives BloodPlant1's values. Subclass constructors run it first,
/// then overwrite name, sprite and hue and add the same three effects again.
/// </summary>
public class BloodPlantBase : PlantBase
{
	public BloodPlantBase(int _level) : base ( _level )
	{   
		name = textManager.GetText("EnemyName_BloodPlant1"); 

		spriteNumber = 0x1407;	 
		 
		hueShift = 0.75f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}
	 
}
