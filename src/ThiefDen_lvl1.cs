/// <summary>
/// Builds the first thief den level, which costs 1000 to upgrade, lists the thief class and offers
/// a rogue class slot, the market and the boss bet as upgrade slots. In demo mode, or when the
/// username is "demo", upgrading is turned off and the cost becomes 100000000. Upgrade checks only
/// demo mode: outside it, the building runs the base upgrade and queues a spawn of ThiefDen_lvl2.
/// </summary>
public class ThiefDen_lvl1 : BuildingBase
{
	/*********
	 *Constructors
	 *********/

	/**
	 * Constructor for the buidling
	 */
	public ThiefDen_lvl1():base(KingdomManager.interfaceManager.KingdomPanel)
	{
		//name of the slot and the texture used for the display
		canUpgrade = true;
		upgradeCost = 1000;

		name = "ThiefDen01";
		layerButtonName = "ThiefDen1";
		overlayCenterPoint = new UnityEngine.Vector3(11.93333f,-16.9f,-3);
		spriteNum_Header = 53259;
		
		string texturePath = "textures/Buildings/AdventurersGuild_lvl1";
		
		classTypes.Add(typeof(ClassThief));
		
		possibleClassTypes.Add(typeof(ClassThief));
		possibleClassTypes.Add(typeof(ClassRogue));
		possibleClassTypes.Add(typeof(ClassAssassin));
		
		upgradeSlots.Add(new ClassSlot_Base(typeof(ClassRogue)));
		upgradeSlots.Add(new ThiefDen_Market());
		upgradeSlots.Add(new ThiefDen_BossBet());
		

		
		//processed building
		seriesBuildings.Add(typeof(ThiefDen_lvl0));
		seriesBuildings.Add(typeof(ThiefDen_lvl2));
		seriesBuildings.Add(typeof(ThiefDen_lvl3));
		
		flagsOn.SetFlag(49, true);
		if (InfoCarrier.GetInfoCarrier().DemoMode || InfoCarrier.GetInfoCarrier().username == "demo")
		{
			canUpgrade = false;
			upgradeCost = 100000000;
		}
	}
	
	/**
	 * Upgrades this building
	 */
	public override void Upgrade ()
	{
		if (!InfoCarrier.GetInfoCarrier().DemoMode)
		{
			base.Upgrade ();
		
			//builds next upgrade
			EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl2)));
		}
	}
	
}
