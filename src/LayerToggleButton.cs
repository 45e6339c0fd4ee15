/*
 * Toggle button whose look lives in a LayerSet. Hover and state changes queue LayerFlagSetEvents
 * that switch its hover and select flags, followed by a LayerSetUpdateEvent so the set re-applies
 * its flags. CreateNew attaches a ButtonAttach pointing back at the button and a MeshCollider
 * built from the given mesh; that collider also supplies Width and Height.
 */
using UnityEngine;
using System.Collections.Generic;

public class LayerToggleButton : ToggleButton
{

    protected LayerSet parentLayer;
    
    protected FlagsBase selectFlags;
    protected FlagsBase hoverFlags;

    /// <summary>
    /// When true, LookDisabled switches the select flags on instead of off.
    /// </summary>
    protected bool showDisabled;

    public LayerToggleButton() : base()
    {

    }

    public override bool Visible
    {
        get { return base.Visible; }
        set { base.Visible = value; }
    }

    public bool ShowDisabled
    {
        get { return showDisabled; }
        set { showDisabled = value; }
    }

    public override float Width 
    {
        // Size of the collider's world-space bounds, so it follows the mesh and any scaling.
        get { return collider.bounds.size.x; }
    }

    public override float Height
    {
        get { return collider.bounds.size.y; }
    }
    

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        // Starts toggled off; both dictionaries are created with room for two entries.
        toggledOn = false;

        // Setup Event Dictionaries
        toggleTypes = new Dictionary<MouseEventToggles, List<System.Type>>(2);
        // Toggling Index List attached to Type List.
        toggleArgs = new Dictionary<MouseEventToggles, List<object[]>>(2);

    }


    public static LayerToggleButton CreateNew(Mesh _collisionMesh, LayerSet _parentLayer, FlagsBase _selectFlags, FlagsBase _hoverFlags)
    {
        GameObject gameObject = new GameObject("LayerToggleButton");
        LayerToggleButton layerToggleButton = (LayerToggleButton)gameObject.AddComponent(typeof(LayerToggleButton));

        layerToggleButton.parentLayer = _parentLayer;
        
        layerToggleButton.selectFlags = _selectFlags;
        layerToggleButton.hoverFlags = _hoverFlags;

        layerToggleButton.showDisabled = false;

        // Attach collider(s) for mouse-hover
        ButtonAttach buttonAttach = (ButtonAttach)layerToggleButton.gameObject.AddComponent(typeof(ButtonAttach));
        
        MeshCollider mc = (MeshCollider)layerToggleButton.gameObject.AddComponent(typeof(MeshCollider));
        mc.sharedMesh = _collisionMesh;
        
        buttonAttach.Button = layerToggleButton;
        return layerToggleButton;
    }

    public override void MouseOver()
    {
        // Only enabled buttons change flags: hover turns on and the select flags follow toggledOn.
        // The update event is queued either way, and the tooltip event only when a tooltip is set.
        if (buttonEnabled)
        {
            EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, hoverFlags, true));
            EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, selectFlags, toggledOn ));
        }
        EventManager.AddEvent(new LayerSetUpdateEvent(parentLayer));

        if (tooltip.Length > 0)
        {
            EventManager.AddEvent(new ShowMouseOverButtonEvent(tooltip, this));
        }

    }

    public override void MouseOut()
    {
        // Mirror of MouseOver: hover turns off, the select flags follow toggledOn, and the
        // hide-tooltip event is queued even when none was shown.
        if (buttonEnabled)
        {
            EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, hoverFlags, false));
            EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, selectFlags, toggledOn));
        }
        EventManager.AddEvent(new LayerSetUpdateEvent(parentLayer));
        EventManager.AddEvent(new HideMouseOverButtonEvent());
    }

    public virtual void MouseDown()
    {
    }

    public override void MouseUp()
    {
        
    }

    public override void LookDisabled()
    {

        // Hover is cleared, and the select flags are shown only when ShowDisabled is true.
        EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, hoverFlags, false));
        EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, selectFlags, showDisabled));
        EventManager.AddEvent(new LayerSetUpdateEvent(parentLayer));
    }

    public override void LookEnabled()
    {
        // Both flag sets are cleared, whatever toggledOn is.
        EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, hoverFlags, false));
        EventManager.AddEvent(new LayerFlagSetEvent(parentLayer, selectFlags, false));
        EventManager.AddEvent(new LayerSetUpdateEvent(parentLayer));
    }

}
