/*
 * Sprite-based clickable button that keeps four state sprites (normal, mouse-over, clicked,
 * disabled) as children and shows one at a time through SwitchOutSprite. Input arrives from a
 * ButtonAttach component on a collider, which calls MouseDown, MouseOver, MouseOut, MouseUp and
 * FireEvent. Callers register GameEvent types with constructor arguments per MouseEventType.
 * FireEvent builds each by reflection and queues it on EventManager, normal ones through AddEvent
 * and simulated ones through AddSimulatedEvent. SetupDDGameObject must have created the event
 * tables before any event method runs, and the CreateNew factories must have built every state
 * sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

public class ButtonBase : DDGameObject
{
	/*
	===============================================================================
	Variables
	===============================================================================
	*/
	protected Dictionary<MouseEventType, List<System.Type>> eventTypes;

	/// <summary>
	/// Paired with simulatedEventArgs the same way as eventTypes. FireEvent queues these through
	/// AddSimulatedEvent, and they never trigger the click sound.
	/// </summary>
	protected Dictionary<MouseEventType, List<System.Type>> simulatedEventTypes;

	protected Dictionary<MouseEventType, List<object[]>> eventArgs;

	protected Dictionary<MouseEventType, List<object[]>> simulatedEventArgs;

	protected string normalTexture;

	protected string mouseOverTexture;

	protected string clickedTexture;

	protected string disabledTexture;

	/// <summary>
	/// The state sprite meant to be shown; SwitchOutSprite and the Visible setter keep the other
	/// state sprites hidden.
	/// </summary>
	public SpriteBase currentSprite;

	public SpriteBase normalSprite;

	public SpriteBase mouseOverSprite;

	public SpriteBase clickedSprite;

	public SpriteBase disabledSprite;

	protected AnimParticlesMesh glow;

	protected bool buttonEnabled = true;

	protected string tooltip = string.Empty;

	protected Color color = Color.white;

	protected ToolTipVDock toolTipVDock = ToolTipVDock.None;

	protected ToolTipHDock toolTipHDock = ToolTipHDock.None;

	protected bool playSounds = true;

	/*
	===============================================================================
	Properties
	===============================================================================
	*/
	public string ToolTip
	{
		get { return tooltip; }
		set { tooltip = value; }
	}

	public ToolTipVDock ToolTipVerticalDock
	{
		set { toolTipVDock = value; }
		get { return toolTipVDock; }
	}

	public ToolTipHDock ToolTipHorizontalDock
	{
		set { toolTipHDock = value; }
		get { return toolTipHDock; }
	}

	public virtual bool ButtonEnabled
	{
		set 
		{
			// Only a real change swaps the look, so setting the same value leaves the current
			// sprite, for example a mouse-over look, untouched.
			bool oldEnabled = buttonEnabled;
			buttonEnabled = value;
			if (buttonEnabled != oldEnabled)
			{
				if (!buttonEnabled)
				{
					LookDisabled();
				}
				else
				{
					LookEnabled();
				}
			}
		}
		get
		{
			return buttonEnabled;
		}
	}

	public virtual Color Color
	{
		set 
		{
			color = value;

			// disabledSprite is not recoloured here, so the default gray clone made by CreateNew
			// or SetSprites keeps its gray.
			normalSprite.SetColor(color);
			mouseOverSprite.SetColor(color);
			clickedSprite.SetColor(color);
			ButtonEnabled = buttonEnabled;
		}
	}

	public bool PlaySounds
	{
		get { return playSounds; }
		set { playSounds = value; }
	}

	public override bool Visible
	{
		get
		{
			return base.Visible;
		}
		set
		{
			// Only the current sprite follows the new value; every other state sprite is forced
			// hidden, whether the button is being shown or hidden.
			base.Visible = value;
			if (currentSprite != null)
			{
				currentSprite.Visible = value;
			}
			if (normalSprite != null && normalSprite != currentSprite)
			{
				normalSprite.Visible = false;
			}
			if (mouseOverSprite != null && mouseOverSprite != currentSprite)
			{
				mouseOverSprite.Visible = false;
			}
			if (clickedSprite != null && clickedSprite != currentSprite)
			{
				clickedSprite.Visible = false;
			}
			if (disabledSprite != null && disabledSprite != currentSprite)
			{
				disabledSprite.Visible = false;
			}
		}
	}

	public virtual bool CanDoubleClick
	{
		get
		{
			// A key alone is not enough, because RemoveEvent and ClearAllEvents leave empty lists
			// behind; the list must also hold at least one type.
			if (eventTypes.ContainsKey(MouseEventType.mouseDoubleClick))
			{
				if (eventTypes[MouseEventType.mouseDoubleClick].Count == 0)
				{
					return false;
				}
				return true;
			}
			return false;
		}
	}

	/*
	===============================================================================
	Base Overrides
	===============================================================================
	*/
	protected override void SetupDDGameObject()
	{
		// The tables are created here, so every event method relies on SetupDDGameObject having
		// run first; capacity 4 is only an initial size.
		eventTypes = new Dictionary<MouseEventType, List<System.Type>>(4);
		eventArgs = new Dictionary<MouseEventType, List<object[]>>(4);
		simulatedEventTypes = new Dictionary<MouseEventType, List<System.Type>>(4);
		simulatedEventArgs = new Dictionary<MouseEventType, List<object[]>>(4);
		ToolTipHorizontalDock = ToolTipHDock.LeftIn;
		ToolTipVerticalDock = ToolTipVDock.Top;
	}

	/*
	===============================================================================
	Button Specific
	===============================================================================
	*/
	public void AddEvent(MouseEventType _mouseEvent, System.Type _eventType, params object[] _arguments)
	{
		// Both tables get their list together, keeping types and arguments index-aligned. The same
		// type may be added twice and is then built once per entry.
		if (!eventTypes.ContainsKey(_mouseEvent))
		{
			eventTypes.Add(_mouseEvent, new List<System.Type>());
			eventArgs.Add(_mouseEvent, new List<object[]>());
		}
		eventTypes[_mouseEvent].Add(_eventType);
		eventArgs[_mouseEvent].Add(_arguments);
	}

	/// <summary>
	/// Unlike AddEvent, the arguments are a plain array rather than params, so callers build the
	/// array themselves.
	/// </summary>
	public void AddSimulatedEvent(MouseEventType _mouseEvent, System.Type _eventType, object[] _arguments)
	{
		if (!simulatedEventTypes.ContainsKey(_mouseEvent))
		{
			simulatedEventTypes.Add(_mouseEvent, new List<System.Type>());
			simulatedEventArgs.Add(_mouseEvent, new List<object[]>());
		}
		simulatedEventTypes[_mouseEvent].Add(_eventType);
		simulatedEventArgs[_mouseEvent].Add(_arguments);
	}

	public bool HasEvents(MouseEventType _mouseEvent)
	{
		// Tests only whether a key exists, normal or simulated, so a list emptied by RemoveEvent
		// or ClearAllEvents still counts. ButtonAttach uses this to decide whether a drop target
		// accepts mouseDragRelease.
		if (eventTypes.ContainsKey(_mouseEvent))
		{
			return true;
		}
		return simulatedEventTypes.ContainsKey(_mouseEvent);
	}

	public void RemoveEvent(MouseEventType _mouseEvent, System.Type _eventType)
	{
		if (eventTypes.ContainsKey(_mouseEvent))
		{
			if (eventTypes[_mouseEvent].Contains(_eventType))
			{
				// Only the first matching entry goes, together with the arguments at the same
				// index; if the type was added twice, the second entry stays.
				int eventIndex = eventTypes[_mouseEvent].IndexOf(_eventType);

				eventTypes[_mouseEvent].RemoveAt(eventIndex);
				eventArgs[_mouseEvent].RemoveAt(eventIndex);
			}
		}
	}

	public void RemoveSimulatedEvent(MouseEventType _mouseEvent, System.Type _eventType)
	{
		if (simulatedEventTypes.ContainsKey(_mouseEvent))
		{
			if (simulatedEventTypes[_mouseEvent].Contains(_eventType))
			{
				int eventIndex = simulatedEventTypes[_mouseEvent].IndexOf(_eventType);

				simulatedEventTypes[_mouseEvent].RemoveAt(eventIndex);
				simulatedEventArgs[_mouseEvent].RemoveAt(eventIndex);
			}
		}
	}

	public void ClearAllEvents()
	{
		if (currentSprite != null)
		{
			// Resets the drag flags of the ButtonAttach on the current sprite's GameObject, so a
			// half-finished drag does not carry over.
			ButtonAttach buttonAtt = (ButtonAttach)currentSprite.gameObject.GetComponent(typeof(ButtonAttach));
			if (buttonAtt != null)
			{
				buttonAtt.Reset();
			}
		}
		// Lists are emptied but their keys remain, so CanDoubleClick turns false while HasEvents
		// still reports the key.
		foreach (MouseEventType eventType in eventTypes.Keys)
		{
			eventTypes[eventType].Clear();
			eventArgs[eventType].Clear();
		}
		foreach (MouseEventType eventType in simulatedEventTypes.Keys)
		{
			simulatedEventTypes[eventType].Clear();
			simulatedEventArgs[eventType].Clear();
		}
	}

	public void NormalisePosition()
	{
		// Snaps x and y to the nearest multiple of hP, about 1/30 of a unit, and keeps z. Example:
		// x = 0.11 gives 0.11 / 0.0333 = 3.3, which rounds to 3, so x becomes 0.1.
		float hP = 0.033333335f;
		float xPos = Mathf.Round(transform.position.x / hP);
		xPos = xPos * hP;
		float yPos = Mathf.Round(transform.position.y / hP);
		yPos = yPos * hP;
		transform.position = new Vector3(xPos, yPos, transform.position.z);
	}

	/*
	===============================================================================
	Virtual For Specific Buttons Methods/Events
	===============================================================================
	*/
	public virtual void MouseDragRelease(ButtonBase _buttonClicked)
	{
		//do nothing
	}

	protected virtual void SwitchOutSprite(SpriteBase _sprite)
	{
		// Hides the old sprite and moves it back to z 0.2, then shows the new one at z 0 with the
		// button's own visibility, so a hidden button stays hidden after a state change.
		// currentSprite must be non-null; passing the current sprite does nothing.
		if (currentSprite != _sprite)
		{
			//old current
			currentSprite.Visible = false;
			currentSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

			//new current
			currentSprite = _sprite;
			currentSprite.Visible = Visible;
			currentSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}

	public virtual void MouseDown()
	{
		if (buttonEnabled)
		{
			SwitchOutSprite(clickedSprite);
		}
		else
		{
			LookDisabled();
		}
	}

	public virtual void MouseOver()
	{
		if (buttonEnabled)
		{
			SwitchOutSprite(mouseOverSprite);

			// The tooltip is requested only while the button is shown and has text.
			if (Visible && (tooltip.Length > 0))
			{
				EventManager.AddEvent(new ShowMouseOverButtonEvent(tooltip, this));
			}
		}
		else
		{
			LookDisabled();
		}
	}

	public virtual void MouseOut()
	{
		if (buttonEnabled)
		{
			LookEnabled();
		}
		else
		{
			LookDisabled();
		}

		// Queued whether the button is enabled or not, so a tooltip shown earlier is always taken
		// down.
		EventManager.AddEvent(new HideMouseOverButtonEvent());
	}

	public virtual void MouseUp()
	{
		if (buttonEnabled)
		{
			// After a release the pointer is still over the button, so the look returns to
			// mouse-over rather than normal.
			if (mouseOverSprite != null)
			{
				SwitchOutSprite(mouseOverSprite);
			}
			else
			{
				currentSprite.SetColor(color);
			}
		}
		else
		{
			LookDisabled();
		}
	}

	public virtual void LookDisabled()
	{
		SwitchOutSprite(disabledSprite);
	}

	public virtual void LookEnabled()
	{
		SwitchOutSprite(normalSprite);
	}

	public virtual void FireEvent(MouseEventType _mouseEvent)
	{
		// Each entry is built by reflection: the runtime types of its arguments select a public
		// constructor of the stored type, which must exist and yield a GameEvent. Every argument
		// must be non-null, because GetType is called on it.
		bool btnPress = false;
		if (eventTypes.ContainsKey(_mouseEvent))
		{
			List<System.Type> argTypes = new List<System.Type>();
			for (int i = 0; i < eventTypes[_mouseEvent].Count; ++i)
			{
				argTypes.Clear();
				foreach (object arg in eventArgs[_mouseEvent][i])
				{
					argTypes.Add(arg.GetType());
				}
				ConstructorInfo ctor = eventTypes[_mouseEvent][i].GetConstructor(argTypes.ToArray());
				GameEvent newEvent = (GameEvent)ctor.Invoke(eventArgs[_mouseEvent][i]);
				EventManager.AddEvent(newEvent);
			}
			// btnPress means normal events exist for this mouse event; simulated events alone
			// never play a sound.
			btnPress = true;
		}

		if (simulatedEventTypes.ContainsKey(_mouseEvent))
		{
			List<System.Type> simArgTypes = new List<System.Type>();
			for (int i = 0; i < simulatedEventTypes[_mouseEvent].Count; ++i)
			{
				simArgTypes.Clear();
				foreach (object arg in simulatedEventArgs[_mouseEvent][i])
				{
					simArgTypes.Add(arg.GetType());
				}
				ConstructorInfo ctor = simulatedEventTypes[_mouseEvent][i].GetConstructor(simArgTypes.ToArray());
				GameEvent newEvent = (GameEvent)ctor.Invoke(simulatedEventArgs[_mouseEvent][i]);
				EventManager.AddSimulatedEvent(newEvent);
			}
		}

		if ((playSounds) && (btnPress))
		{
			if (_mouseEvent == MouseEventType.mouseClick)
			{
				EventManager.AddEvent(new AudioPaperClickEvent(0.0f));
			}

			// A release sounds only when no mouseClick key exists, so a button wired for both
			// sounds once per press. Example: events only on mouseRelease play the sound on
			// release; events on both play it on click only.
			if ((_mouseEvent == MouseEventType.mouseRelease) && (!eventTypes.ContainsKey(MouseEventType.mouseClick)))
			{
				EventManager.AddEvent(new AudioPaperClickEvent(0.0f));
			}
		}
	}

	public static ButtonBase CreateNew(float _width, float _height, string _normalTexture, string _mouseOverTexture, string _clickedTexture, Vector4 _uvOffsets)
	{
		SpriteBase normalSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_normalTexture, _uvOffsets, _width, _height);
		SpriteBase mouseOverSprite = null;
		// A state texture equal to the normal one yields no sprite, and the overload then clones
		// the normal sprite for that state.
		if (_mouseOverTexture != _normalTexture)
		{
			mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_mouseOverTexture, _uvOffsets, _width, _height);
		}
		SpriteBase clickedSprite = null;
		if (_clickedTexture != _normalTexture)
		{
			clickedSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_clickedTexture, _uvOffsets, _width, _height);
		}

		return CreateNew(_width, _height, normalSprite, mouseOverSprite, clickedSprite);
	}

	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite = null, SpriteBase _clickedSprite = null)
	{
		// Passes no disabled sprite, so a gray clone of the normal sprite is made.
		return CreateNew(_width, _height, _normalSprite, _mouseOverSprite, _clickedSprite, null);
	}

	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite)
	{
		GameObject buttonMobjGO = new GameObject("BaseButton");
		ButtonBase newButton = (ButtonBase)buttonMobjGO.AddComponent(typeof(ButtonBase));

		newButton.normalSprite = _normalSprite;
		newButton.AddChild(newButton.normalSprite);

		if (_mouseOverSprite != null)
		{
			newButton.mouseOverSprite = _mouseOverSprite;
			newButton.AddChild(newButton.mouseOverSprite);
		}
		else
		{
			// A clone of the normal sprite stands in for a missing state, so every state sprite is
			// non-null after construction, which SwitchOutSprite needs.
			newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
			newButton.AddChild(newButton.mouseOverSprite);
		}
		// Non-current state sprites sit at z 0.2, behind the current one at z 0.
		newButton.mouseOverSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		if (_clickedSprite != null)
		{
			newButton.clickedSprite = _clickedSprite;
		}
		else
		{
			newButton.clickedSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
		}
		newButton.AddChild(newButton.clickedSprite);
		newButton.clickedSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		if (_disabledSprite != null)
		{
			newButton.disabledSprite = _disabledSprite;
		}
		else
		{
			newButton.disabledSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
			newButton.disabledSprite.SetColor(Color.gray);
		}
		newButton.AddChild(newButton.disabledSprite);
		newButton.disabledSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		newButton.currentSprite = newButton.normalSprite;
		newButton.currentSprite.Visible = true;

		newButton.Width = _width;
		newButton.Height = _height;

		// Input is caught on the normal sprite's GameObject. Unity sends mouse callbacks to
		// ButtonAttach only when a collider is on the same object, hence the BoxCollider.
		ButtonAttach buttonAtt = (ButtonAttach)newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		buttonAtt.Button = newButton;

		newButton.currentSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		// Pushes the default white into the normal, mouse-over and clicked sprites.
		newButton.Color = newButton.color;

		return newButton;
	}

	public static ButtonBase CreateNew(float _width, float _height, Mesh _collisionMesh,
									    SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite)
	{
		// Passes no disabled sprite, so a gray clone of the normal sprite is made.
		return CreateNew(_width, _height, _collisionMesh, _normalSprite, _mouseOverSprite, _clickedSprite, null);
	}

	public static ButtonBase CreateNew(float _width, float _height, Mesh _collisionMesh,
										SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite)
	{
		GameObject buttonMobjGO = new GameObject("BaseButton");
		ButtonBase newButton = (ButtonBase)buttonMobjGO.AddComponent(typeof(ButtonBase));

		newButton.normalSprite = _normalSprite;
		newButton.AddChild(newButton.normalSprite);

		if (_mouseOverSprite != null)
		{
			newButton.mouseOverSprite = _mouseOverSprite;
			newButton.AddChild(newButton.mouseOverSprite);
		}
		else
		{
			newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
			newButton.AddChild(newButton.mouseOverSprite);
		}
		newButton.mouseOverSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		if (_clickedSprite != null)
		{
			newButton.clickedSprite = _clickedSprite;
		}
		else
		{
			newButton.clickedSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
		}
		newButton.AddChild(newButton.clickedSprite);
		newButton.clickedSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		if (_disabledSprite != null)
		{
			newButton.disabledSprite = _disabledSprite;
		}
		else
		{
			newButton.disabledSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
			newButton.disabledSprite.SetColor(Color.gray);
		}
		newButton.AddChild(newButton.disabledSprite);
		newButton.disabledSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		newButton.currentSprite = newButton.normalSprite;
		newButton.Width = _width;
		newButton.Height = _height;

		// Here ButtonAttach and a MeshCollider built from the given mesh go on the button's own
		// GameObject rather than on a sprite.
		ButtonAttach buttonAtt = (ButtonAttach)(newButton.gameObject.AddComponent(typeof(ButtonAttach)));
		MeshCollider collMesh = (MeshCollider)(newButton.gameObject.AddComponent(typeof(MeshCollider)));
		collMesh.sharedMesh = _collisionMesh;
		buttonAtt.Button = newButton;

		newButton.currentSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

		newButton.Color = newButton.color;

		return newButton;
	}

	public virtual void SetSprites(SpriteBase _normalSprite, SpriteBase _mouseOverSprite = null, SpriteBase _clickedSprite = null, SpriteBase _disabledSprite = null)
	{
		// A null or unchanged normal sprite keeps the old one. A replacement takes over the old
		// sprite's visibility. If the old sprite carried a collider, the replacement gets a new
		// ButtonAttach and BoxCollider, since those lived on the old sprite's GameObject.
		if ((normalSprite != _normalSprite) && (_normalSprite != null))
		{
			bool vis = false;
			bool coll = false;
			if (normalSprite != null)
			{
				if (normalSprite.collider != null)
				{
					coll = true;
				}
				vis = normalSprite.Visible;
				RemoveChild(normalSprite);
				normalSprite.Destroy();
			}
			normalSprite = _normalSprite;
			AddChild(normalSprite);
			normalSprite.transform.localPosition = Vector3.zero;
			normalSprite.Visible = vis;
			// currentSprite is reset to normal here even if another state was showing.
			currentSprite = normalSprite;
			if (coll)
			{
				ButtonAttach buttonAtt = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
				currentSprite.gameObject.AddComponent(typeof(BoxCollider));
				buttonAtt.Button = this;
			}
		}

		// The normal sprite is replaced first, so a null argument clones the new normal sprite. A
		// null argument also counts as a change whenever a clone is in place, so each call with
		// defaults rebuilds that clone.
		if (mouseOverSprite != _mouseOverSprite)
		{
			bool vis = false;
			// Keeps currentSprite pointing at the live sprite when the destroyed one was showing.
			bool wasCurrent = (currentSprite == mouseOverSprite);
			if (mouseOverSprite != null)
			{
				vis = mouseOverSprite.Visible;
				RemoveChild(mouseOverSprite);
				mouseOverSprite.Destroy();
			}
			mouseOverSprite = _mouseOverSprite;
			if (mouseOverSprite == null)
			{
				mouseOverSprite = SpriteLoader.GetSpriteLoader().CloneSprite(normalSprite, normalSprite.Width, normalSprite.Height);
			}
			AddChild(mouseOverSprite);
			// Placed at local zero; SwitchOutSprite moves it to z 0.2 once it stops being current.
			mouseOverSprite.transform.localPosition = Vector3.zero;
			mouseOverSprite.Visible = vis;
			if (wasCurrent)
			{
				currentSprite = mouseOverSprite;
			}
		}

		if (clickedSprite != _clickedSprite)
		{
			bool vis = false;
			bool wasCurrent = (currentSprite == clickedSprite);
			if (clickedSprite != null)
			{
				vis = clickedSprite.Visible;
				RemoveChild(clickedSprite);
				clickedSprite.Destroy();
			}
			clickedSprite = _clickedSprite;
			if (clickedSprite == null)
			{
				clickedSprite = SpriteLoader.GetSpriteLoader().CloneSprite(normalSprite, normalSprite.Width, normalSprite.Height);
			}
			AddChild(clickedSprite);
			clickedSprite.transform.localPosition = Vector3.zero;
			clickedSprite.Visible = vis;
			if (wasCurrent)
			{
				currentSprite = clickedSprite;
			}
		}

		if (disabledSprite != _disabledSprite)
		{
			bool vis = false;
			bool wasCurrent = (currentSprite == disabledSprite);
			if (disabledSprite != null)
			{
				vis = disabledSprite.Visible;
				RemoveChild(disabledSprite);
				disabledSprite.Destroy();
			}
			disabledSprite = _disabledSprite;
			if (disabledSprite == null)
			{
				disabledSprite = SpriteLoader.GetSpriteLoader().CloneSprite(normalSprite, normalSprite.Width, normalSprite.Height);
				// The default disabled look is a gray-tinted clone of the normal sprite.
				disabledSprite.SetColor(Color.gray);
			}
			AddChild(disabledSprite);
			disabledSprite.transform.localPosition = Vector3.zero;
			disabledSprite.Visible = vis;
			if (wasCurrent)
			{
				currentSprite = disabledSprite;
			}
		}
	}

	public override void Destroy()
	{
		//events
		eventArgs.Clear();
		// Stored types and arguments are dropped before the base teardown runs.
		eventTypes.Clear();
		simulatedEventArgs.Clear();
		simulatedEventTypes.Clear();

		base.Destroy();
	}

	public virtual void SetGlow(bool _glow)
	{
		// One highlight at most: it is created on the first true, sized to the button and set at z
		// -0.1 in front of the sprites; false destroys it.
		if (_glow)
		{
			if (glow == null)
			{
				glow = AnimTutorialHighlight.CreateNew(Width, Height);
				AddChild(glow);
				glow.transform.localPosition = new Vector3(0.0f, 0.0f, -0.1f);
			}
		}
		else if (glow != null)
		{
			glow.Destroy();
		}
	}
}
