/*
 * CreateNew attaches the panel to a new GameObject and stores the exit before PopulatePanel runs,
 * because the fallback portrait clones that exit's graphic. PopulatePanel then lays out the
 * background, a 2x2 portrait, the title, the blurb and the button, and RefreshPanel is called
 * last. Both the button and PlayerInteract end in the button's mouseRelease event, which raises
 * DungeonExitEvent.
 */
using UnityEngine;

/// <summary>
/// Info panel for a dungeon exit; the player leaves the dungeon with its button or by interacting
/// with it.
/// </summary>
public class DungeonExitPanel : InfoPanelBase
{

	public TextMeshBase exitText;
	public TextMeshBase itemName;
	public DDGameObject itemPortrait;
	public ButtonBase pickButton;
	/// <summary>
	/// The exit this panel shows; CreateNew sets it, and only the fallback portrait reads it.
	/// </summary>
	public PickupBase exit;

	public DungeonExitPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Any move closes the panel.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static DungeonExitPanel CreateNew(PickupBase _exit)
	{
		GameObject go = new GameObject();
		DungeonExitPanel ep = (DungeonExitPanel)go.AddComponent(typeof(DungeonExitPanel));
		ep.exit = _exit;

		ep.PopulatePanel();
		ep.RefreshPanel();
		return ep;
	}

	protected override void PopulatePanel()
	{
		SpriteBase backGround = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29701, 6.93333321f, 9.6f);
		SetBackground(backGround);
		spriteNumber = 5;

		// Builds a 2x2 portrait from the four up-stair tiles; if the first is missing, it clones
		// the exit's own graphic instead.
		SpriteBase portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpBL);
		if (portraitSprite != null)
		{
			itemPortrait = DDGameObject.CreateNew(2, 2);
			itemPortrait.AddChild(portraitSprite);
			// Each stair quarter sits at a unit offset inside the 2x2 object, bottom left at (0,0)
			// and top right at (1,1); the tiny negative z sets each tile just off the portrait
			// object's own depth plane.
			portraitSprite.transform.localPosition = new Vector3(0f, 0f, -0.0001f);

			portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpBR);
			// A missing later quarter is simply left blank; the cloned exit graphic is used only
			// when the bottom left tile is missing.
			if (portraitSprite != null)
			{
				itemPortrait.AddChild(portraitSprite);
				portraitSprite.transform.localPosition = new Vector3(1f, 0f, -0.0001f);
			}

			portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpTL);
			if (portraitSprite != null)
			{
				itemPortrait.AddChild(portraitSprite);
				portraitSprite.transform.localPosition = new Vector3(0f, 1f, -0.0001f);
			}

			portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.StairsUpTR);
			if (portraitSprite != null)
			{
				itemPortrait.AddChild(portraitSprite);
				portraitSprite.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
			}
		}
		else
		{
			itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(exit.Graphic, 2, 2);
		}
		AddChild(itemPortrait);
		Vector3 itemPosition = new Vector3(2.5666666f, 5.5333333f, -0.5f);
		itemPortrait.transform.localPosition = itemPosition;

		itemName = TextMeshBase.CreateNew("fonts/DDCalli_32");
		itemName.Text = TextManager.getTextManager().GetText("DungeonExit_Name");
		AddChild(itemName);
		// Centres the title as half the panel Width minus half the text width; for example, a
		// Width of 6.93 and a title 3 wide give x = 3.47 - 1.5 = 1.97.
		itemName.transform.localPosition = new Vector3((Width / 2) - itemName.Width/2, 8.666667f, -0.2f);

		exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(exitText);
		exitText.Width = 5.6f;
		exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonExit_Blurb");
		exitText.transform.localPosition = new Vector3(0.8333333f, 5.0666666f, -1f);

		pickButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonExit_Button"), 1);
		// Releasing the button raises DungeonExitEvent with no arguments.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonExitEvent), new object[0]);
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(1f, 1.7f, -1f);
	}

	/// <summary>
	/// Interacting leaves only when the button is enabled.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// When the button is disabled, interacting does nothing beyond the base behaviour.
		if (pickButton.ButtonEnabled)
		{
			// Firing the release event raises the same DungeonExitEvent that a real click on the
			// button would.
			pickButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}

}
