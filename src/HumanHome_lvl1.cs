using UnityEngine;

public class HumanHome_lvl1 : BuildingBase
{
	/// <summary>
	/// Registers with the kingdom panel, so the interface manager must already exist when this is
	/// constructed.
	/// </summary>
	public HumanHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{

		canUpgrade = false;

		//must be unique
		name = "HumanHome01";

		//must match groundplane
		layerButtonName = "HumanQ1";
		// Works out to about (11.83, -5.8, -3); the Tutorial home sits at about (8.33, -6.17).
		overlayCenterPoint = new Vector3(11f + (5f/6f), -5f - (4/5f), -3f);
		//sprites can be either active or inactive, for linked buildings that do things if something else is active
		//by default they are both the same
		spriteNum_Header = 53253;
		
		//must be there or you crash
		string fileLocation = "textures/"+"Buildings/HumanHome_lvl1";
		
		
		raceTypes.Add(typeof(RaceHuman));
		// Links back to the Tutorial home, which in turn lists this one, making the two a series.
		seriesBuildings.Add(typeof(HumanHome_Tutorial));
		
		//we save these because they are used for everything about buildings
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Humans, true);
	}
}
