public class ThiefDen_lvl0 : BuildingBase
{
	/*********
	 *Constructors
	 *********/

	/**
	 * Constructor for the buidling
	 */
	public ThiefDen_lvl0():base(KingdomManager.interfaceManager.KingdomPanel)
	{
		//name of the slot and the texture used for the display
		canUpgrade = true;
		// Upgrade cost for going from level 0 to level 1.
		upgradeCost = 150;
		
		name = "ThiefDen00";
		layerButtonName = "ThiefDen0";
		overlayCenterPoint = new UnityEngine.Vector3(11.93333f,-16.9f,-3);
		spriteNum_Header = 53259;
		
		string texturePath = "textures/Dirt";
		
		possibleClassTypes.Add(typeof(ClassThief));
		possibleClassTypes.Add(typeof(ClassRogue));
		possibleClassTypes.Add(typeof(ClassAssassin));
		
		// The thief class slot is an upgrade slot here, and classTypes stays empty at level 0.
		upgradeSlots.Add(new ClassSlot_Base(typeof(ClassThief)));
		
		
		//proceseed buildings
		seriesBuildings.Add(typeof(ThiefDen_lvl1));
		seriesBuildings.Add(typeof(ThiefDen_lvl2));
		seriesBuildings.Add(typeof(ThiefDen_lvl3));
	
		// Flag 35 is switched on while this building exists.
		flagsOn.SetFlag(35, true);
	}
	
	/**
	 * Upgrades this building
	 */
	public override void Upgrade ()
	{
		base.Upgrade ();
		
		//builds next upgrade
			EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl1)));
	}
}
