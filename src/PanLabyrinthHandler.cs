/*
 * Reacts to each MarwoodEvent by showing the localized boss speech line in a speech bubble, with
 * the acting enemy's portrait, placed over that actor's grid cell. PanLabyrinthSetPiece.Build
 * registers one of these handlers.
 */
using UnityEngine;

public class PanLabyrinthHandler : GameEventHandler {
	GridLevel myGrid;
	
	
	public PanLabyrinthHandler() : base(5) {
		typeList.Add(typeof(MarwoodEvent));
	}
	
	
	public virtual void ProcessGameEvent(MarwoodEvent _event) {
		myGrid = _event.actor.ParentLevel;
		
		string text = string.Empty;

		text = TextManager.getTextManager().GetText("EnemyBossSpeech_Marwood");

		SpriteBase portraitImage = _event.actor.GetPortrait(2f, 2f);
		// Adding 0.5 centres the bubble on the cell, then the current grid's world offset is
		// added. For example, an actor at (3,7) on a grid at the origin gives (3.5, 7.5).
		Vector2 pos = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portraitImage, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}
}
