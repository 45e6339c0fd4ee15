/*
 * Kingdom building for the live-fire tutorial. Its button click picks the dungeon, the human race
 * and the tutorial fighter class, then starts play. It keeps the kingdom in map state and owns an
 * extra sprite and button that Demolish destroys.
 */
using UnityEngine;

public class TutorialDungeonLiveFire_Building : DungeonBuildingBase {
	ButtonBase myButton;
	SpriteBase mySprite;

	/// <summary>
	/// Queues a map-show event and builds a black 27x20 sprite with a matching GhostButton, both at
	/// z -3.4.
	/// </summary>
	public TutorialDungeonLiveFire_Building () {
		name = TextManager.getTextManager().GetText("Dungeon_TutLiveFire_Name");
		description = TextManager.getTextManager().GetText("Dungeon_TutLiveFire_Desc");
		dungeon = new TutorialDungeonLiveFire();
		mapPos = new Vector2(10.0f, 10.0f);
		EventManager.AddEvent(new UIShowMapEvent());
		mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(27,20,false);
		mySprite.SetColor(Color.black);
		mySprite.transform.localPosition = new Vector3(0,0,-3.4f);
		myButton = GhostButton.CreateNew(27, 20);
		myButton.transform.localPosition = new Vector3(0,0,-3.4f);
	}

	protected override void SetupButtons () {
		base.SetupButtons();
		// The four click events are registered in this order: set the dungeon, the race, the
		// class, then GoPlayEvent.
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new System.Object[] { Dungeon, string.Empty, false } );
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new System.Object[] { typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human") } );
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new System.Object[] { typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter") } );
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent), new System.Object[]{} );
	}

	public override void SetStateOverlay (KingdomState kingdomStates) {
		// Any state other than Map queues a switch back to Map.
		if (kingdomStates != KingdomState.Map) {
			EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
		}
	}

	/// <summary>
	/// The button and sprite are made in the constructor, so they are destroyed here.
	/// </summary>
	public override void Demolish () {
		myButton.Destroy();
		mySprite.Destroy();
		base.Demolish();
	}

}
