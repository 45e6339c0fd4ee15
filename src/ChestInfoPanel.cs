/*
 * Info panel for a chest. The factory attaches the panel to a new GameObject, links the chest, and
 * then builds a text block and an open button; releasing that button fires a ChestOpenEvent for
 * the chest. The panel is removed on a move event, and player interaction presses the button when
 * it is enabled.
 */
using UnityEngine;

public class ChestInfoPanel : InfoPanelBase {

	protected TextMeshBase description;

	protected ButtonBase openButton;

	protected ChestInteraction chest;

	public ChestInfoPanel () {
	}

	protected override void SetupDDGameObject () {
		base.SetupDDGameObject ();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static ChestInfoPanel CreateNew (ChestInteraction _chest) {
		GameObject panelObject = new GameObject ();
		ChestInfoPanel panel = (ChestInfoPanel)panelObject.AddComponent (typeof (ChestInfoPanel));
		// The chest must be assigned before PopulatePanel runs, because the button's event is
		// bound to it there.
		panel.chest = _chest;
		panel.PopulatePanel ();
		panel.RefreshPanel ();

		return panel;
	}

	protected override void PopulatePanel () {

		PlayerObject player = GameManager.player;

		float paddingLeft = .55f;

		description = TextMeshBase.CreateNew ();
		AddChild (description);

		description.Width = 5.6f;
		description.Text = TextManager.getTextManager().GetText("UI_ChestText");

		// The text is placed relative to the panel's top, at Height minus 4.25 plus half the
		// text's own height.
		description.transform.localPosition = new Vector3 (paddingLeft, Height - 4f - 0.25f + (description.Height / 2), -1f);

		openButton = TextButton.CreateNew (5.6f, 1, TextManager.getTextManager().GetText("UI_ChestButton"));
		openButton.AddEvent (MouseEventType.mouseRelease, typeof (ChestOpenEvent), chest);

		AddChild (openButton);
		openButton.transform.localPosition = new Vector3 (.55f, .5f, -1f);

	}

	public override void PlayerInteract() {
		
		base.PlayerInteract();

		// Fires the same release event as a click, so a ChestOpenEvent is raised with this chest.
		if(openButton.ButtonEnabled) {
			openButton.FireEvent(MouseEventType.mouseRelease);
		}

	}

}
