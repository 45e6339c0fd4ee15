/*
 * Defines a building that cannot be upgraded. Its constructor puts a button on the kingdom panel
 * that opens this building's panel, and fills its class, glyph, enemy and boss type lists;
 * SetupSlots appends two slots after the base ones.
 */
using System;

public class ThiefDen_Demo : BuildingBase
{
	/*********
	 *Constructors
	 *********/

	/**
	 * Constructor for the buidling
	 */
	public ThiefDen_Demo():base(KingdomManager.interfaceManager.KingdomPanel)
	{
		//name of the slot and the texture used for the display
		canUpgrade = false;
		name = "ThiefDen03";
		string texturePath = "textures/Buildings/AdventurersGuild_lvl2";
		
		//building button
		buildingButton = TextButton.CreateNew(7, 1, TextManager.getTextManager().GetText("ThiefDen_Name03"));
		
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(1, 15.5f, -1);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("ThiefDen_ToolTip03");

		// The object array holds this building as the argument for the UIShowBuildingPanelEvent
		// tied to mouse clicks.
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new Object[] { this });
				
		classTypes.Add(typeof(ClassThief));
		classTypes.Add(typeof(ClassRogue));
		
		possibleClassTypes.Add(typeof(ClassThief));
		possibleClassTypes.Add(typeof(ClassRogue));
			
		glyphTypes.Add(typeof(PoisonGlyph));
		
		enemyTypes.Add(typeof(Gorgon));
		enemyTypes.Add(typeof(Bandit));
		
		bossTypes.Add(typeof(GorgonBoss));
		bossTypes.Add(typeof(BanditBoss));
	}
	
		
	protected override void SetupSlots()
	{
		// Base slots are set up first, so the market and smugglers slots come after them.
		base.SetupSlots();
		
		//the upgrade path
		slots.Add(new ThiefDen_Market());
		slots.Add(new ThiefDen_Smugglers());
	}
}
