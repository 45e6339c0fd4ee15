/*
 * Bridges Unity's mouse callbacks on a collider to one ButtonBase, turning them into press,
 * double-click, hover, release and drag-and-drop calls. The static buttonClicked and buttonEntered
 * are shared by every instance, so each attach can see which button was pressed and which is under
 * the pointer. Update polls the mouse button so that the button under the pointer handles the
 * release. For an unaccepted drag, the pressed button aborts it instead. Button must be assigned
 * before the first mouse callback arrives.
 */
using UnityEngine;

public class ButtonAttach : MonoBehaviour
{
	/*
	===============================================================================
	Variables
	===============================================================================
	*/
	private ButtonBase button;

	/// <summary>
	/// The button pressed last, shared by all instances; it is cleared on an enabled release or an
	/// aborted drag.
	/// </summary>
	private static ButtonBase buttonClicked;

	/// <summary>
	/// The button under the pointer, shared by all instances; it is set on enter and cleared on
	/// exit.
	/// </summary>
	private static ButtonBase buttonEntered;

	/// <summary>
	/// Set when the pointer leaves this button; OnMouseDrag needs it before it counts a drag.
	/// </summary>
	private bool buttonExited;

	private bool dragStarted;

	/// <summary>
	/// Seconds since the last single press. It stops growing once it passes 1.0, and a new press
	/// under 0.5 counts as a double click.
	/// </summary>
	private float timer = 0.0f;
	/*
	===============================================================================
	Properties
	===============================================================================
	*/
	public ButtonBase Button
	{
		set { button = value; }
		get { return button; }
	}

	public static ButtonBase ButtonClicked
	{
		get { return buttonClicked; }
	}

	/*
	===============================================================================
	Unity Callbacks
	===============================================================================
	*/
	void Awake()
	{
		buttonExited = false;
		dragStarted = false;
	}

	void Update()
	{
		//track double clicks
		if (timer < 1.0f)
		{
			timer += Time.deltaTime;
		}

		// Unity sends OnMouseUp to the collider that was first pressed, so polling here lets the
		// button under the pointer take the release.
		if (Input.GetMouseButtonUp(0))
		{
			if (buttonEntered == button)
			{
				OnMouseRelease();
			}
			else if (buttonClicked == button && dragStarted)
			{
				// The drag survives only if the button under the pointer has mouseDragRelease
				// events; otherwise the pressed button fires mouseDragAborted and forgets the
				// press.
				bool dragEvent = false;
				if (buttonEntered != null)
				{
					dragEvent = buttonEntered.HasEvents(MouseEventType.mouseDragRelease);
				}
				if (!dragEvent)
				{
					button.FireEvent(MouseEventType.mouseDragAborted);
					dragStarted = false;
					buttonClicked = null;
				}
			}
		}
	}

	void OnMouseDoubleDown()
	{
		if (button.ButtonEnabled)
		{
			buttonClicked = button;
			button.FireEvent(MouseEventType.mouseDoubleClick);
			button.MouseDown();
		}
		else
		{
			button.LookDisabled();
		}
	}

	void OnMouseDown()
	{
		// Example: a press 0.3 s after the last gives timer 0.3, so a button with double-click
		// events gets OnMouseDoubleDown. The timer is then set to 1.0, so a third quick press is
		// single again.
		if ((timer < 0.5f) && button.CanDoubleClick)
		{
			OnMouseDoubleDown();
			timer = 1.0f;
		}
		else
		{
			if (button.ButtonEnabled)
			{
				buttonClicked = button;
				button.FireEvent(MouseEventType.mouseClick);
				button.MouseDown();
			}
			else
			{
				button.LookDisabled();
			}
			timer = 0.0f;
		}
	}

	void OnMouseEnter()
	{
		buttonEntered = button;
		buttonExited = false;
		button.FireEvent(MouseEventType.mouseOver);
		if (button.ButtonEnabled)
		{
			button.MouseOver();
		}
		else
		{
			button.LookDisabled();
		}
	}

	void OnMouseExit()
	{
		buttonEntered = null;
		buttonExited = true;
		button.FireEvent(MouseEventType.mouseOut);
		if (button.ButtonEnabled)
		{
			button.MouseOut();
		}
		else
		{
			button.LookDisabled();
		}
	}

	void OnMouseRelease()
	{
		buttonExited = false;
		dragStarted = false;
		if (button.ButtonEnabled)
		{
			// This runs on the button under the pointer. If it was also the pressed one this is a
			// plain release; otherwise the pressed button was dragged here and is handed to
			// MouseDragRelease.
			if (buttonClicked == button)
			{
				button.FireEvent(MouseEventType.mouseRelease);
				button.MouseUp();
			}
			else if (buttonEntered != null)
			{
				buttonEntered.FireEvent(MouseEventType.mouseDragRelease);
				buttonEntered.MouseDragRelease(buttonClicked);
				buttonEntered.MouseUp();
			}
			buttonClicked = null;
		}
		else
		{
			button.LookDisabled();
		}
	}

	void OnMouseDrag()
	{
		// A drag starts only once the pointer has left the pressed button while held; moving
		// inside it never counts.
		if (button.ButtonEnabled && buttonExited)
		{
			dragStarted = true;
		}
		if (button.ButtonEnabled && dragStarted)
		{
			button.FireEvent(MouseEventType.mouseDrag);
		}
	}

	public void Reset()
	{
		buttonExited = false;
		dragStarted = false;
	}
}
