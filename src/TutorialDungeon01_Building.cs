/*
 * Map building at (10,10) for the first tutorial dungeon, which queues UIShowMapEvent when
 * constructed. Its button gets four click events, added in this order: set this dungeon, choose
 * the human race, choose the tutorial fighter class, then GoPlayEvent.
 */
using UnityEngine;

public class TutorialDungeon01_Building : DungeonBuildingBase
{
	public TutorialDungeon01_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
		dungeon = new TutorialDungeon01();
		mapPos = new Vector2(10.0f, 10.0f);
		EventManager.AddEvent(new UIShowMapEvent());//unfortunately has to go here
	}
	
	protected override void SetupButtons()
	{
		base.SetupButtons();
		// string.Empty and false are passed as SetDungeonEvent's second and third arguments.
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[]{Dungeon, string.Empty, false});
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[]{typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human")});
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[]{typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter")});
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent), new object[]{});
	}
}
