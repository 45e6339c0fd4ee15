/*
 * Popup message panel. The factory stores the message, buttons, image and alignment, builds the
 * children, lays them out, shows the panel and registers it as a popup. Every button also closes
 * the panel on release, in addition to its own events. RefreshPanel sizes a paper background from
 * the image, the text and the margins, and adds extra rows when the buttons wrap. It then places
 * the image and text according to the alignment, centers the panel on (10, 10), and lays the
 * buttons out from the bottom-right corner.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChoicePanel : InfoPanelBase {

	public TextMeshBase msgText;
	public List<ButtonBase> buttons;
	public SpriteBase image;

	public ImageAlign alignment;
	public string message;

	/// <summary>
	/// Margin used around the edges, between the image and the text, and between buttons.
	/// </summary>
	protected float edgeMargin = .55f;

	public ChoicePanel () {
	}

	protected override void SetupDDGameObject () {
		base.SetupDDGameObject ();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ChoicePanel CreateNew (string _message, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment = ImageAlign.left) {
		GameObject panelObject = new GameObject ();
		ChoicePanel panel = (ChoicePanel)panelObject.AddComponent (typeof (ChoicePanel));
		panel.message = _message;
		panel.buttons = _buttons;
		panel.image = _image;
		panel.alignment = _alignment;

		panel.PopulatePanel ();
		panel.RefreshPanel ();
		panel.Visible = true;

		EventManager.AddEvent (new UIRegisterPopupPanelEvent (panel));

		return panel;
	}

	protected override void PopulatePanel () {

		transform.position = new Vector3 (5.5f, 4f, -15f);

		msgText = TextMeshBase.CreateNew ();
		TextDefaultColor = Color.black;
		msgText.DefaultColor = TextDefaultColor;
		AddChild (msgText);
		msgText.transform.localPosition = new Vector3 (edgeMargin, .45f, -2f);

		foreach (ButtonBase bb in buttons) {
			AddChild (bb);
			// A close event is added to every button, so any choice dismisses the panel.
			bb.AddEvent (MouseEventType.mouseRelease, typeof (UIClosePanelEvent), this);
		}

		AddChild (image);

	}

	public override void RefreshPanel() {
		
		base.RefreshPanel ();

		msgText.Width = 13f;
		msgText.Text = message;

		Vector3 textSize = new Vector3 (msgText.Width, msgText.Height, 0);

		float curWidth = edgeMargin;
		// For example, a 2-wide image with 13-wide text gives 2 + 13 + 0.55 * 3 = 16.65.
		float overallWidth = image.Width + textSize.x + edgeMargin * 3;
		float overallHeightImg = Mathf.Max (textSize.y, image.Height) + edgeMargin * 2;

		// One 1.5-high button row is reserved if there are any buttons at all.
		if (buttons.Count > 0) {
			overallHeightImg += 1.5f;
		}
		// Estimates wrapping: each button adds its width plus a margin. When the running width
		// passes overallWidth, another 1.5 row is added and the count restarts from this button.
		foreach (ButtonBase bb in buttons) {
			curWidth += edgeMargin + bb.Width;

			if (curWidth > overallWidth) {
				overallHeightImg += 1.5f;
				curWidth = edgeMargin + edgeMargin + bb.Width;
			}
		}

		SpriteBase borderSprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(overallWidth, overallHeightImg, 0);
		SetBackground(borderSprite);

		if (alignment == ImageAlign.left) {
			
			image.transform.localPosition = new Vector3 (edgeMargin, Height - edgeMargin - image.Height, -1f);
			msgText.transform.localPosition = image.transform.localPosition + new Vector3 (image.Width + edgeMargin, image.Height, -1);

		} if (alignment == ImageAlign.right) {

			msgText.transform.localPosition = new Vector3 (edgeMargin, Height - edgeMargin, -1f);
			image.transform.localPosition = new Vector3 (Width - image.Width - edgeMargin, Height - edgeMargin - image.Height, -1f);
		}

		// Centers the panel on (10, 10) using its computed size, keeping the current z.
		transform.position = new Vector3 (10f - width / 2f, 10f - height / 2f, transform.position.z);

		Vector3 buttonPos = new Vector3 (Width, edgeMargin, -1);
		// Buttons are placed right to left along the bottom. If the next button would start left
		// of 0, it moves up 1.5 and restarts at the right edge.
		foreach (ButtonBase bb in buttons) {
			buttonPos -= new Vector3 (bb.Width + edgeMargin, 0, 0);
			if (buttonPos.x < 0) {
				buttonPos = new Vector3 (Width - bb.Width - edgeMargin, buttonPos.y + 1.5f, -1f);
			}
			bb.transform.localPosition = buttonPos;
		}

	}

}
