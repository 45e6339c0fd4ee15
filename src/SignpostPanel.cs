/*
 * An info panel for one SignpostInteraction. CreateNew makes a GameObject, attaches the panel,
 * stores the sign, then populates and refreshes it. PopulatePanel lays out a background, a 2x2
 * portrait, a blurb text and a Read button; releasing the mouse on the button fires
 * UIShowSignSpeechBubbleEvent with this panel as its argument. The panel is removed on a
 * MoveEvent, and PlayerInteract presses Read for the player whenever the button is enabled.
 */
using UnityEngine;

public class SignpostPanel : InfoPanelBase
{
	public SignpostPanel() : base()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Set after the base call, so it wins over any value the base assigns.
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static SignpostPanel CreateNew(SignpostInteraction _sign)
	{
		SignpostPanel signpostPanel = new GameObject().AddComponent<SignpostPanel>();
		// sign must be set before PopulatePanel, which reads sign.Graphic when the tileset has no
		// custom tiles.
		signpostPanel.sign = _sign;
		signpostPanel.PopulatePanel();
		signpostPanel.RefreshPanel();
		return signpostPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29706, 6.9333334f, 9.6f);
		this.SetBackground(background);
		this.spriteNumber = 10;
		SpriteBase customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostBL);
		// When the bottom-left quarter exists, the portrait is built from up to four 1x1 tileset
		// quarters at (0,0), (1,0), (0,1) and (1,1) inside a 2x2 object, each set slightly forward
		// at z -0.0001. Any later quarter the tileset lacks is simply skipped.
		if (customTile != null)
		{
			this.itemPortrait = DDGameObject.CreateNew(2f, 2f);
			this.itemPortrait.AddChild(customTile);
			customTile.transform.localPosition = new Vector3(0f, 0f, -0.0001f);
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostBR);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1f, 0f, -0.0001f);
			}
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostTL);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(0f, 1f, -0.0001f);
			}
			customTile = GameManager.gridManager.CurrentGrid.Tileset.GetCustomTile(CustomTileGraphic.SignPostTR);
			if (customTile != null)
			{
				this.itemPortrait.AddChild(customTile);
				customTile.transform.localPosition = new Vector3(1f, 1f, -0.0001f);
			}
		}
		else
		{
			// Without custom tiles, a 2x2 copy of the sign's own grid graphic serves as the
			// portrait.
			this.itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(this.sign.Graphic, 2f, 2f);
		}
		this.AddChild(this.itemPortrait);
		Vector3 vector = new Vector3(2.5666666f, 6.266667f, -0.5f);
		this.itemPortrait.transform.localPosition = vector;
		this.signText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		this.AddChild(this.signText);
		this.signText.Width = 5.6f;
		this.signText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("Signpost_Blurb");
		this.signText.transform.localPosition = new Vector3(0.8333333f, 5.4666667f, -1f);
		this.readButton = PaperTextButton.CreateNew(3f, 1.1f, TextManager.getTextManager().GetText("Signpost_Read"), 0);
		// The panel itself is the event's only argument.
		this.readButton.AddEvent(MouseEventType.mouseRelease, typeof(UIShowSignSpeechBubbleEvent), new object[]
		{
			this
		});
		this.AddChild(this.readButton);
		this.readButton.transform.localPosition = new Vector3(3.1666667f, 1.5f, -1f);
		this.tabImageNum = 3082;
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// Fires the same mouseRelease event that a click would, but only while the button is
		// enabled.
		if (this.readButton.ButtonEnabled)
		{
			this.readButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	public TextMeshBase signText;

	public TextMeshBase itemName;

	public DDGameObject itemPortrait;

	public PaperTextButton readButton;

	public SignpostInteraction sign;

	public InfoPanelBase attachedPanel;
}
