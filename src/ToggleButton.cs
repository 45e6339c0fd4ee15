/*
 * Gives the game's button an on/off state that flips each time a chosen mouse event is fired
 * (release by default), and shows a separate sprite while the state is on. The CreateNew factories
 * build the sprite children and the collider that routes clicks back to the button, from given
 * sprites or from sprite numbers loaded at the requested size. The mouse-event FireEvent first
 * queues the base-class events, then calls the toggle overload. That overload sets the state,
 * queues any events registered through AddEvent for that state, and redraws through MouseOut or
 * LookDisabled. MouseOver and MouseUp then keep the toggled sprite in place while the state is on.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;

public class ToggleButton : ButtonBase
{
	/// <summary>
	/// Current state; the mouse handlers read it to choose between the toggle sprites and the
	/// normal ones, and the toggle FireEvent sets it.
	/// </summary>
	protected bool toggledOn;
	protected string toggleTexture;
	protected SpriteBase toggleSprite;
	protected SpriteBase mouseOverToggleSprite;
	/// <summary>
	/// Event types to queue for each toggle state, parallel to toggleArgs: entry i of one list goes
	/// with entry i of the other.
	/// </summary>
	protected Dictionary<MouseEventToggles, List<Type>> toggleTypes;
	/// <summary>
	/// Constructor arguments for the matching entry in toggleTypes.
	/// </summary>
	protected Dictionary<MouseEventToggles, List<object[]>> toggleArgs;
	/// <summary>
	/// The mouse event that flips the state in FireEvent; release unless changed.
	/// </summary>
	protected MouseEventType toggleEvent = MouseEventType.mouseRelease;
	
	public ToggleButton()
	{
	}
	
	public bool ToggledOn
	{
		get{return toggledOn;}
		set{toggledOn = value;}
	}
	
	public override bool Visible
	{
		get{return base.Visible;}
		// After the base setter runs, each toggle sprite that is not currentSprite is hidden,
		// whether the value is true or false, so showing the button never reveals an idle toggle
		// sprite beside the current one.
		set
		{
			base.Visible = value;
			if(toggleSprite != null && toggleSprite != currentSprite)
				toggleSprite.Visible = false;
			if(mouseOverToggleSprite != null && mouseOverToggleSprite != currentSprite)
				mouseOverToggleSprite.Visible = false;
		}
	}
	
	public MouseEventType ToggleEventType
	{
		get{return toggleEvent;}
	}
	/// <summary>
	/// Resets the state to off and creates the two event tables. AddEvent, RemoveEvent and the
	/// toggle FireEvent use these tables without a null check, so this must have run first. A
	/// capacity of 2 fits the two keys used here, toggledOn and toggledOff.
	/// </summary>
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		toggledOn = false;
		toggleTypes = new Dictionary<MouseEventToggles, List<Type>>(2);
		toggleArgs = new Dictionary<MouseEventToggles, List<object[]>>(2);
	}
	
	/// <summary>
	/// Builds a button from ready-made sprites, including the disabled one; each sprite becomes a
	/// child at local depth 0.2, and the normal sprite starts as current. A null toggle sprite
	/// falls back to the clicked sprite, and the same object serves as both toggle and
	/// mouse-over-toggle sprite, so AddChild receives it twice.
	/// </summary>
	public static ToggleButton CreateNew(float _width, float _height, SpriteBase _normalTexture, SpriteBase _toggleTexture, SpriteBase _mouseOverTexture, SpriteBase _clickedTexture, SpriteBase _disabledSprite)
	{
		GameObject obj = new GameObject("ToggleButton");
		ToggleButton newToggleButton = (ToggleButton)obj.AddComponent(typeof(ToggleButton));
		
		//Set up the SpriteBase
		newToggleButton.normalSprite = _normalTexture;
		newToggleButton.AddChild(newToggleButton.normalSprite);
		newToggleButton.normalSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverSprite = _mouseOverTexture;
		newToggleButton.AddChild(newToggleButton.mouseOverSprite);
		newToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.clickedSprite = _clickedTexture;
		newToggleButton.AddChild(newToggleButton.clickedSprite);
		newToggleButton.clickedSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		if(_toggleTexture == null)
		{
			_toggleTexture = _clickedTexture;
		}
		newToggleButton.toggleSprite = _toggleTexture;
		newToggleButton.AddChild(newToggleButton.toggleSprite);
		newToggleButton.toggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverToggleSprite = _toggleTexture;
		newToggleButton.AddChild(newToggleButton.mouseOverToggleSprite);
		newToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.disabledSprite = _disabledSprite;
		newToggleButton.AddChild(newToggleButton.disabledSprite);
		newToggleButton.disabledSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.currentSprite = newToggleButton.normalSprite;
		
		//Set up the ButtonAttach
		ButtonAttach attach = (ButtonAttach)newToggleButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		// The ButtonAttach and box collider go on the normal sprite's object, not the button's
		// own, so SetGlow finds no MeshCollider here and uses the base glow.
		newToggleButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		attach.Button = newToggleButton;
		newToggleButton.width = _width;
		newToggleButton.height = _height;
		
		return newToggleButton;
	}
	
	/// <summary>
	/// Same as the overload above, except that the disabled sprite is a clone of the normal sprite
	/// at the normal sprite's own width and height, tinted gray.
	/// </summary>
	public static ToggleButton CreateNew(float _width, float _height, SpriteBase _normalTexture, SpriteBase _toggleTexture, SpriteBase _mouseOverTexture, SpriteBase _clickedTexture)
	{
		GameObject obj = new GameObject("ToggleButton");
		ToggleButton newToggleButton = (ToggleButton)obj.AddComponent(typeof(ToggleButton));
		
		//Set up the SpriteBase
		newToggleButton.normalSprite = _normalTexture;
		newToggleButton.AddChild(newToggleButton.normalSprite);
		newToggleButton.normalSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverSprite = _mouseOverTexture;
		newToggleButton.AddChild(newToggleButton.mouseOverSprite);
		newToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.clickedSprite = _clickedTexture;
		newToggleButton.AddChild(newToggleButton.clickedSprite);
		newToggleButton.clickedSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		if(_toggleTexture == null)
		{
			_toggleTexture = _clickedTexture;
		}
		newToggleButton.toggleSprite = _toggleTexture;
		newToggleButton.AddChild(newToggleButton.toggleSprite);
		newToggleButton.toggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverToggleSprite = _toggleTexture;
		newToggleButton.AddChild(newToggleButton.mouseOverToggleSprite);
		newToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.disabledSprite = SpriteLoader.GetSpriteLoader().CloneSprite(_normalTexture, _normalTexture.Width, _normalTexture.Height);
		newToggleButton.disabledSprite.SetColor(Color.gray);
		newToggleButton.AddChild(newToggleButton.disabledSprite);
		newToggleButton.disabledSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.currentSprite = newToggleButton.normalSprite;
		
		//Set up the ButtonAttach
		ButtonAttach attach = (ButtonAttach)newToggleButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		newToggleButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		attach.Button = newToggleButton;
		newToggleButton.width = _width;
		newToggleButton.height = _height;
		
		return newToggleButton;
	}
	
	/// <summary>
	/// Loads every sprite from its number at the requested width and height, with a box collider on
	/// the normal sprite as above. The toggle and mouse-over-toggle sprites are two separate loads
	/// of the same number, and the disabled sprite is a fresh load of the normal number tinted
	/// gray.
	/// </summary>
	public static ToggleButton CreateNew(float _width, float _height, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
	{
		GameObject obj = new GameObject("ToggleButton");
		ToggleButton newToggleButton = (ToggleButton)obj.AddComponent(typeof(ToggleButton));
		
		//Set up the SpriteBase
		newToggleButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.normalSprite);
		newToggleButton.normalSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.mouseOverSprite);
		newToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.clickedSprite);
		newToggleButton.clickedSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.toggleSprite);
		newToggleButton.toggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.mouseOverToggleSprite);
		newToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newToggleButton.disabledSprite.SetColor(Color.gray);
		newToggleButton.AddChild(newToggleButton.disabledSprite);
		newToggleButton.disabledSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.currentSprite = newToggleButton.normalSprite;
		
		//Set up the ButtonAttach
		ButtonAttach attach = (ButtonAttach)newToggleButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		newToggleButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		attach.Button = newToggleButton;
		newToggleButton.width = _width;
		newToggleButton.height = _height;
		
		return newToggleButton;
	}
	
	/// <summary>
	/// Same sprite setup as the overload above, but the ButtonAttach and a MeshCollider using the
	/// given mesh go on the button's own object. This placement is what lets SetGlow build its
	/// highlight from that mesh.
	/// </summary>
	public static ToggleButton CreateNew(float _width, float _height, Mesh _collisionMesh, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
	{
		GameObject obj = new GameObject("ToggleButton");
		ToggleButton newToggleButton = (ToggleButton)obj.AddComponent(typeof(ToggleButton));
		
		//Set up the SpriteBase
		newToggleButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.normalSprite);
		newToggleButton.normalSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.mouseOverSprite);
		newToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.clickedSprite);
		newToggleButton.clickedSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.toggleSprite);
		newToggleButton.toggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.mouseOverToggleSprite);
		newToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newToggleButton.disabledSprite.SetColor(Color.gray);
		newToggleButton.AddChild(newToggleButton.disabledSprite);
		newToggleButton.disabledSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.currentSprite = newToggleButton.normalSprite;
		
		//Set up the ButtonAttach
		ButtonAttach attach = (ButtonAttach)newToggleButton.gameObject.AddComponent(typeof(ButtonAttach));
		MeshCollider currentCollider = (MeshCollider)newToggleButton.gameObject.AddComponent(typeof(MeshCollider));
		currentCollider.sharedMesh = _collisionMesh;
		attach.Button = newToggleButton;
		newToggleButton.width = _width;
		newToggleButton.height = _height;
		
		return newToggleButton;
	}
	
	/// <summary>
	/// Same as the mesh overload above, but the mouse-over-toggle sprite takes its own number
	/// instead of reusing the toggle number.
	/// </summary>
	public static ToggleButton CreateNew(float _width, float _height, Mesh _collisionMesh, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _mouseOverToggleTexture, int _clickedTexture)
	{
		GameObject obj = new GameObject("ToggleButton");
		ToggleButton newToggleButton = (ToggleButton)obj.AddComponent(typeof(ToggleButton));
		
		//Set up the SpriteBase
		newToggleButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.normalSprite);
		newToggleButton.normalSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.mouseOverSprite);
		newToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		newToggleButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.clickedSprite);
		newToggleButton.clickedSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.toggleSprite);
		newToggleButton.toggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverToggleTexture, _width, _height);
		newToggleButton.AddChild(newToggleButton.mouseOverToggleSprite);
		newToggleButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newToggleButton.disabledSprite.SetColor(Color.gray);
		newToggleButton.AddChild(newToggleButton.disabledSprite);
		newToggleButton.disabledSprite.transform.localPosition = new Vector3(0f,0f,0.2f);
		
		newToggleButton.currentSprite = newToggleButton.normalSprite;
		
		//Set up the ButtonAttach
		ButtonAttach attach = (ButtonAttach)newToggleButton.gameObject.AddComponent(typeof(ButtonAttach));
		MeshCollider currentCollider = (MeshCollider)newToggleButton.gameObject.AddComponent(typeof(MeshCollider));
		currentCollider.sharedMesh = _collisionMesh;
		attach.Button = newToggleButton;
		newToggleButton.width = _width;
		newToggleButton.height = _height;
		
		return newToggleButton;
	}
	
	/// <summary>
	/// Registers an event type and its constructor arguments, to be queued when the button enters
	/// the given toggle state. The lists for a key are always created together, so both tables
	/// share keys and list lengths. Registering the same type twice queues it twice.
	/// </summary>
	public void AddEvent(MouseEventToggles _mouseEvent, Type _eventType, params object[] _arguments)
	{
		if(!toggleTypes.ContainsKey(_mouseEvent))
		{
			toggleTypes.Add(_mouseEvent, new List<Type>());
			toggleArgs.Add(_mouseEvent, new List<object[]>());
		}
		
		toggleTypes[_mouseEvent].Add(_eventType);
		toggleArgs[_mouseEvent].Add(_arguments);
	}
	
	/// <summary>
	/// Removes the first registration of the type under the key, along with the arguments at the
	/// same index. A key never used is ignored. A type absent from an existing key makes IndexOf
	/// return -1, and RemoveAt then throws.
	/// </summary>
	public void RemoveEvent(MouseEventToggles _mouseEvent, Type _eventType)
	{
		if(toggleTypes.ContainsKey(_mouseEvent))
		{
			int argIndex = toggleTypes[_mouseEvent].IndexOf(_eventType);
			toggleTypes[_mouseEvent].RemoveAt(argIndex);
			toggleArgs[_mouseEvent].RemoveAt(argIndex);
		}
	}
	
	/// <summary>
	/// Builds and queues every event registered on the base tables for this mouse event, then
	/// handles the toggle, so those events are queued ahead of the toggle events.
	/// </summary>
	public override void FireEvent(MouseEventType _mouseEvent)
	{
		if(eventTypes.ContainsKey(_mouseEvent))
		{
			for(int i=0; i<eventTypes[_mouseEvent].Count; i++)
			{
				GameEvent newEvent = (GameEvent)InstanceBuilder.Build(eventTypes[_mouseEvent][i], eventArgs[_mouseEvent][i]);
				EventManager.AddEvent(newEvent);
			}
		}

        // Only the configured event flips the state. With the default, a release while off fires
        // toggledOn, and a release while on fires toggledOff; other mouse events leave the state
        // alone.
        if (_mouseEvent == toggleEvent)
        {
            if (toggledOn)
                FireEvent(MouseEventToggles.toggledOff);
            else
                FireEvent(MouseEventToggles.toggledOn);
        }
	}
	
	/// <summary>
	/// Sets the state from the argument, queues the events registered for that state, and redraws;
	/// ToggleButtonGroup also calls this to force a state directly.
	/// </summary>
	public virtual void FireEvent(MouseEventToggles _mouseEvent)
	{
		// Only toggledOn turns the state on; any other value turns it off.
		if(_mouseEvent == MouseEventToggles.toggledOn)
		{
			toggledOn = true;
		}
		else
		{
			toggledOn = false;
		}

		if(toggleTypes.ContainsKey(_mouseEvent))
		{
			for(int i=0; i<toggleTypes[_mouseEvent].Count; i++)
			{
				// Each event is built through the first constructor that GetConstructors returns,
				// fed the stored arguments, so a registered type needs one public constructor that
				// matches them.
				ConstructorInfo[] cis = toggleTypes[_mouseEvent][i].GetConstructors();
				GameEvent newEvent = (GameEvent)cis[0].Invoke(toggleArgs[_mouseEvent][i]);
				EventManager.AddEvent(newEvent);
			}
		}
		
		// Redraws for the new state: while enabled, MouseOut picks the toggle or normal sprite;
		// otherwise the disabled look is applied.
		if (ButtonEnabled)
            MouseOut();
		else
			LookDisabled();
	}

    public override void MouseOver()
    {
        // The base handling runs first; while the state is on, its sprite choice is then replaced
        // by the mouse-over-toggle sprite, so hovering keeps the toggled look.
        base.MouseOver();
        if (toggledOn && mouseOverToggleSprite != null)
            SwitchOutSprite(mouseOverToggleSprite);
    }

    public override void MouseUp()
    {
        // Same replacement as in MouseOver, applied after the base release handling.
        base.MouseUp();
        if (toggledOn && mouseOverToggleSprite != null)
            SwitchOutSprite(mouseOverToggleSprite);
    }

    /// <summary>
    /// Does not call the base version. Picks the resting sprite from the state, or the disabled
    /// look; if the chosen sprite is null, the current one stays.
    /// </summary>
    public override void MouseOut()
    {
        if (buttonEnabled)
        {
            if (toggledOn)
            {
                if (toggleSprite != null)
                    SwitchOutSprite(toggleSprite);
            }
            else
            {
                if (normalSprite != null)
                    SwitchOutSprite(normalSprite);
            }
        }
        else
            LookDisabled();
        
        // Queued on every call, enabled or not, including the redraw at the end of each toggle
        // FireEvent.
        EventManager.AddEvent(new HideMouseOverButtonEvent());
    }

    /// <summary>
    /// Only a button whose own object carries a MeshCollider, as the mesh overloads of CreateNew
    /// add, takes the highlight path; all others use the base glow.
    /// </summary>
    public override void SetGlow(bool _glow)
    {
        MeshCollider collider = this.collider as MeshCollider;
        if (collider != null)
        {
            if(_glow)
            {
                // The null check keeps repeated SetGlow(true) calls from stacking highlights; the
                // first call builds one from the collider mesh at local depth -1, against 0.2 for
                // the sprites.
                if(glow == null)
                {
                    glow = AnimTutorialHighlight.CreateNew(collider.sharedMesh);
                    glow.Visible = true;
                    AddChild(glow);
                    glow.transform.localPosition = new Vector3(0f, 0f, -1f);
                }
            }
            else
            {
                if(glow != null)
                {
                    glow.Destroy();
                }
            }
        }
        else
            base.SetGlow(_glow);
    }
}
