/*
 * Creates the kingdom panel's previous-run button, which on click replays the dungeon, race and
 * class stored in InfoCarrier from the last run and then switches kingdom state. Each restorable
 * choice adds its own click event. A final SetStateEvent picks the screen: Preparation when all
 * three were found, Map when the dungeon is missing, otherwise RaceClassChoice. With nothing to
 * restore, the button is disabled.
 */
using UnityEngine;

public class BuildingPreviousSetup : BuildingBase
{
    public BuildingPreviousSetup() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
        canUpgrade = false;
        name = "previous run";
		string spriteSheet = "textures/Panels/Kingdom/mapButton_Normal";
        buildingButton = TextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("Setup_PreviousRun"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12.5f, 1f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Setup_PreviousRun_Tooltip");
        bool hasDungeon = false;
        bool hasRace = false;
        bool hasClass = false;
        Debug.Log("DUNGEON");
        if(InfoCarrier.GetInfoCarrier().PrevDungeon != null)
        {
            // The dungeon is matched by runtime type against the kingdom's dungeons; each match
            // adds a SetDungeonEvent, and no match leaves hasDungeon false.
            foreach (DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
            {
                if (building.Dungeon.GetType() == InfoCarrier.GetInfoCarrier().PrevDungeon)
                {
                    hasDungeon = true;
                    buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { building.Dungeon, building.Name, false});
                }
            }
        }
        Debug.Log("RACE");
        if (InfoCarrier.GetInfoCarrier().PrevRaceChoice != null)
        {
            hasRace = true;
            // A race instance is built only to read its display name for the event.
            string raceName = ((PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevRaceChoice, new object[] { false })).Name;
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[] { InfoCarrier.GetInfoCarrier().PrevRaceChoice, raceName});
        }
        Debug.Log("CLASS");
        if (InfoCarrier.GetInfoCarrier().PrevClassChoice != null)
        {
            hasClass = true;
            string className = ((PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevClassChoice)).Name;
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[] { InfoCarrier.GetInfoCarrier().PrevClassChoice, className});
        }
        Debug.Log("ACCESS?");
        if (hasDungeon && hasRace && hasClass)
        {
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), new object[] { KingdomState.Preparation });
        }
        else if (!hasDungeon)
        {
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), new object[] { KingdomState.Map });
        }
        else if(!hasRace || !hasClass)
        {
            // Reached only when a dungeon was found but the race or the class is missing.
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), new object[] { KingdomState.RaceClassChoice });
        }
        Debug.Log("DISABLE");
        if (!hasDungeon && !hasRace && !hasClass)
        {
            buildingButton.ButtonEnabled = false;
        }
    }
}
