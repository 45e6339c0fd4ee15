/*
 * A radial menu button that centres an overlay icon on itself and can show a charge count on a
 * dark backing attached to that icon. CreateNew builds the GameObject, five state sprites and a
 * click collider. While the left mouse button is held, Update stops recentring, so SetDragPosition
 * can move the icon with the cursor. When the button is released, the icon snaps back to centre.
 */
using UnityEngine;

public class RadialMenuButton : ButtonBase
{
	protected SpriteBase overlayIcon;
	protected SpriteBase chargeBG;
	protected TextMeshBase chargeNum;
	public PlayerClass classType;
	protected int charges;

	public int Charges
	{
		get
		{
			return charges;
		}//end getter

		// Each set rebuilds the label and backing from scratch. Both become children of
		// overlayIcon, so the icon must already be assigned. The old pair is destroyed together
		// whenever a label exists.
		set
		{
			charges = value;
			if(chargeNum != null)
			{
				chargeNum.Destroy();
				chargeBG.Destroy();
			}//end if
			chargeNum = TextMeshBase.CreateNew("fonts/Arial 24");
			chargeNum.Text = "!#w#!" + charges;
			overlayIcon.AddChild(chargeNum);
			chargeNum.transform.localPosition = new Vector3(0.0f,
															0.0f + chargeNum.Height,
															-0.1f);
			// The backing is sized to the new label's measured width and height, so it grows with
			// the digit count.
			chargeBG = SpriteLoader.GetSpriteLoader().CreateSprite(
				"textures/fog", 20, 20,
				chargeNum.Width,
				chargeNum.Height);
			overlayIcon.AddChild(chargeBG);
			chargeBG.SetColor(new Color(0.0f, 0.0f, 0.0f, 0.7f));
			chargeBG.transform.localPosition = new Vector3(
															0.0f,
															0.0f,
															-0.05f);
		}// end setter
	}// end Charges

	public SpriteBase OverlayIcon
	{
		get
		{
			return overlayIcon;
		}//end getter

		// Assigning a new icon destroys the previous one, and assigning null simply clears it.
		set
		{
			if(overlayIcon != null)
			{
				overlayIcon.Destroy();
			}//end if

			overlayIcon = value;
			if(overlayIcon != null)
			{
				AddChild(overlayIcon);
				// Centres the icon; for example, a 1.4-wide button with a 1.0-wide icon places it
				// at x 0.2.
				overlayIcon.transform.localPosition = new Vector3(
															(width - overlayIcon.Width) / 2.0f,
															(height - overlayIcon.Height) / 2.0f,
															-0.1f);
			}//end if
		}//end setter
	}//end OverlayIcon

	public override bool ButtonEnabled
	{
		get
		{
			return base.ButtonEnabled;
		}//end getter

		set
		{
			base.ButtonEnabled = value;
			// Only enabling restores the white tint; LookDisabled applies the darker tint when
			// disabled.
			if(ButtonEnabled && OverlayIcon != null)
			{
				OverlayIcon.SetColor(Color.white);
			}// end if
		}//end setter
	}//end ButtonEnabled

	public RadialMenuButton()
	{

	}//end constructor

	public static RadialMenuButton CreateNew()
	{
		GameObject baseObject = new GameObject("BaseButton");
		RadialMenuButton newSprite = (RadialMenuButton)baseObject.AddComponent(typeof(RadialMenuButton));
		int loadSpriteId = 45056;
		int mouseOverSpriteId = 45057;
		int clickedSpriteId = 45058;
		newSprite.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(loadSpriteId, 1.4f, 1.4f);
		newSprite.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(clickedSpriteId, 1.4f, 1.4f);
		newSprite.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(mouseOverSpriteId, 1.4f, 1.4f);
		newSprite.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(loadSpriteId, 1.4f, 1.4f);
		newSprite.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(loadSpriteId, 1.4f, 1.4f);

		// The disabled state reuses the normal sprite id and differs only by this grey tint.
		newSprite.disabledSprite.SetColor(Color.gray);
		newSprite.AddChild(newSprite.currentSprite);
		newSprite.AddChild(newSprite.clickedSprite);
		newSprite.AddChild(newSprite.mouseOverSprite);
		newSprite.AddChild(newSprite.normalSprite);
		newSprite.AddChild(newSprite.disabledSprite);
		newSprite.Width = 1.4f;
		newSprite.Height = 1.4f;
		// Clicks reach the button through the ButtonAttach and BoxCollider on currentSprite, which
		// grabber.Button links back to this button.
		ButtonAttach grabber = (ButtonAttach)newSprite.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		newSprite.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		grabber.Button = newSprite;
		newSprite.currentSprite.transform.localPosition = new Vector3(
			0.0f,
			0.0f,
			0.0f);
		newSprite.PlaySounds = false;

		return newSprite;
	}// end CreateNew()

	public override void Update()
	{
		// Recentring only while the left button is up keeps a dragged icon under the cursor until
		// release.
		if(overlayIcon != null && !Input.GetMouseButton(0))
		{
			overlayIcon.transform.localPosition = new Vector3(
				(width - overlayIcon.Width) / 2.0f,
				(height - overlayIcon.Height) / 2.0f,
				-0.1f);
		}// end if
	}// end Update()

	public void SetDragPosition(Vector3 mousePosition)
	{
		if(overlayIcon != null)
		{
			// Sets the world position rather than the local one, so the icon follows the cursor
			// wherever the button sits.
			overlayIcon.transform.position = mousePosition + new Vector3(-0.5f,
																		-0.5f,
																		 0.0f);
		}// end if
	}//end SetDragPosition()

	public override void LookDisabled()
	{
		base.LookDisabled();
		if(overlayIcon != null)
		{
			overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f));
		}//end if
	}// end LookDisabled()
}//end class
