using UnityEngine;

public class HumanHome_Tutorial : BuildingBase
{
	public HumanHome_Tutorial() : base(KingdomManager.interfaceManager.KingdomPanel)
	{

		canUpgrade = false;

		//must be unique
		name = "HumanHomeTut";

		//must match groundplane
		layerButtonName = "HumanQ0";//makes sure it uses the right button
		overlayCenterPoint = new Vector3(8f + (1f/3f), -6f - (1f/6f), -3f);
		//sprites can be either active or inactive, for linked buildings that do things if something else is active
		//by default they are both the same
		spriteNum_Header = 53253;

		//must be there or you crash
		string fileLocation = "textures/"+"Buildings/HumanHome_lvl1";

		
		raceTypes.Add(typeof(RaceHuman));
		seriesBuildings.Add(typeof(HumanHome_lvl1));

		//we save these because they are used for everything about buildings
		flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Humans, true);
	}

	/// <summary>
	/// Opens the tutorial help panel in place of whatever the base shows.
	/// </summary>
	public override void ShowHelpPanel ()
	{
		Help_HumanHome_TutorialPanel.CreateNew ();
	}

	protected override void SetupButtons ()
	{
		// Base wiring must run first so the click event exists before it is removed.
		base.SetupButtons ();
		// Clicking this building therefore no longer opens the building panel; other base button
		// events stay.
		buildingButton.RemoveEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent));
	}
}
