/*
 * Info panel for a stairs pickup. It shows a title, a blurb, a 2 by 2 portrait built from the
 * current tileset's stair quarter tiles, and a button whose release fires DungeonStairsEvent with
 * the stairs. CreateNew sets the stairs before PopulatePanel, which reads them. The panel is
 * removed on a MoveEvent, the event the stairs handler queues after switching grids.
 */
using UnityEngine;


public class DungeonStairsPanel : InfoPanelBase
{

	public TextMeshBase exitText;
	public TextMeshBase itemName;
	public DDGameObject itemPortrait;
	public ButtonBase pickButton;
	public DungeonStairsInteraction stairs;

	public DungeonStairsPanel()
    {
	}

	protected override void SetupDDGameObject()
    {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static DungeonStairsPanel CreateNew(DungeonStairsInteraction _stairs)
    {
		GameObject go = new GameObject();
		DungeonStairsPanel ep = (DungeonStairsPanel)go.AddComponent(typeof(DungeonStairsPanel));
        ep.stairs = _stairs;
		
		ep.PopulatePanel();
		ep.RefreshPanel();
		return ep;
	}

	protected override void PopulatePanel()
    {
		SpriteBase backGround = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29701, 6.93333321f, 9.6f);
		SetBackground(backGround);
		spriteNumber = 5;

        // bl and br receive the top quarters (TL, TR), while left and right receive the bottom
        // ones (BL, BR); the placement below follows these names as they stand.
        CustomTileGraphic bl, br;
		CustomTileGraphic left = CustomTileGraphic.StairsDownBL;
		CustomTileGraphic right = CustomTileGraphic.StairsDownBR;
		bl = CustomTileGraphic.StairsDownTL;
		br = CustomTileGraphic.StairsDownTR;

		// Any graphic other than StairsDown, including StairsUp, takes the up quarters.
		if (stairs.stairGraphic != CustomTileGraphic.StairsDown)
		{
			left = CustomTileGraphic.StairsUpBL;
			right = CustomTileGraphic.StairsUpBR;
			bl = CustomTileGraphic.StairsUpTL;
			br = CustomTileGraphic.StairsUpTR;
		}

		// Quarters come from the current grid's tileset, not the stairs' own level. Without the
		// first quarter, the portrait falls back to a 2 by 2 clone of the stairs graphic; a later
		// missing quarter is simply left out.
		SpriteBase portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(left);
        if (portraitSprite != null)
        {
			itemPortrait = DDGameObject.CreateNew(2, 2);
			itemPortrait.AddChild(portraitSprite);
			// The first quarter sits at (0, 0) and the others at (1, 0), (0, 1) and (1, 1), all
			// with the same small negative z.
			portraitSprite.transform.localPosition = new Vector3(0f, 0f, -0.0001f);

			portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(right);
			if (portraitSprite != null)
			{
				itemPortrait.AddChild(portraitSprite);
				portraitSprite.transform.localPosition = new Vector3(1f, 0f, -0.0001f);
			}

			portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(bl);
			if (portraitSprite != null)
			{
				itemPortrait.AddChild(portraitSprite);
				portraitSprite.transform.localPosition = new Vector3(0f, 1f, -0.0001f);
			}

			portraitSprite = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(br);
			if (portraitSprite != null)
			{
				itemPortrait.AddChild(portraitSprite);
				portraitSprite.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
			}
		}
        else
        {
			itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(stairs.Graphic, 2, 2);
		}
		AddChild(itemPortrait);
		Vector3 itemPosition = new Vector3(2.5666666f, 5.5333333f, -0.5f);
		itemPortrait.transform.localPosition = itemPosition;

		itemName = TextMeshBase.CreateNew("fonts/DDCalli_32");
		itemName.Text = TextManager.getTextManager().GetText("DungeonStairs_Name");
		AddChild(itemName);
		// Centres the title: with a Width of 7 and a title 3 wide, x is 3.5 - 1.5 = 2.
		itemName.transform.localPosition = new Vector3((Width / 2) - itemName.Width/2, 8.666667f, -0.2f);

		exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(exitText);
		exitText.Width = 5.6f;
		exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonStairs_Blurb");
        exitText.transform.localPosition = new Vector3(0.8333333f, 5.0666666f, -1f);

        pickButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonStairs_Button"), 1);
		// Passing the stairs along with the event type matches DungeonStairsEvent's one-argument
		// constructor, which is how the handler learns the destination.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonStairsEvent), stairs );
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(1f, 1.7f, -1f);
	}

	public override void PlayerInteract()
    {
		base.PlayerInteract();
		// Interacting through the panel presses the button only while it is enabled.
		if (pickButton.ButtonEnabled)
        {
			pickButton.FireEvent(MouseEventType.mouseRelease);

		}
	}

	public override void RefreshPanel()
    {
		base.RefreshPanel();
	}

}
