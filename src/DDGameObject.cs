using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base node of the scene hierarchy; children hold a reference back through parent, and every
/// setter of Position snaps x and y to the 1/30 unit pixel grid.
/// </summary>
public class DDGameObject : MonoBehaviour
{
    #region Properties
    private List< DDGameObject > children;
    private DDGameObject parent;

    /// <summary>
    /// The parent DDGameObject of this object
    /// </summary>
    public DDGameObject Parent
    {
        get { return parent; }
    }

    private bool visible;
    /// <summary>
    /// Set or clear visibility. Settable.
    /// </summary>
    public virtual bool Visible
    {
        get { return visible; }
        set { SetVisibility( value ); }
    }

    private bool lockVisibility = false;
    /// <summary>
    /// If set to true this object will cease to respond to its parent's SetVisibility(). Otherwise it will default behaviour.
    /// </summary>
    public virtual bool LockVisibility
    {
        get { return lockVisibility; }
        set { lockVisibility = value; }
    }

    /// <summary>
    /// Width in map units.
    /// </summary>
    protected float width;
    public virtual float Width
    {
        get { return width; }
        set { width = value; }
    }

    /// <summary>
    /// Height in map units.
    /// </summary>
    protected float height;
    public virtual float Height
    {
        get { return height; }
        set { height = value; }
    }

    /// <summary>
    /// Position in map units. Will be automatically normalised to nearest pixel for consistent rendering.
    /// </summary>
    public virtual Vector3 Position
    {
        get { return transform.position; }
        // Only x and y are snapped; z passes through unchanged so depth ordering is kept.
        set { transform.position = NormalisePixels( value ); }
    }

    /// <summary>
    /// Position in map units. Will be automatically normalised to nearest pixel for consistent rendering.
    /// </summary>
    public virtual Vector3 LocalPosition
    {
        get { return transform.localPosition; }
        set { transform.localPosition = NormalisePixels( value ); }
    }

    /// <summary>
    /// Actual z-dimension (thickness) of this object due to its children's depths.
    /// </summary>
    public virtual float Thickness
    {
        // Computed on every read by walking all descendants, so the cost grows with the size of
        // the subtree.
        get { return CalcThickness(); }
    }

    /// <summary>
    /// If this is true then parent will not auto-size based on child position.
    /// </summary>
    private bool fixedExtents;
    public bool FixedExtents
    {
        get { return fixedExtents; }
        set { fixedExtents = value; }
    }

    /// <summary>
    /// A list of all the children contained within this one.
    /// </summary>
    public List<DDGameObject> GetChildren
    { 
        get
        {
            if( children != null )
            {
                return children;
            }
            else
            {
                // A fresh empty list is returned when there are no children, so adding to it does
                // not attach anything to this object.
                return new List<DDGameObject>();
            }
        }
    }

    protected Material material;
    public Material Material
    {
        get { 
            // Reading renderer.material makes a per-renderer instance, which is cached here and
            // later destroyed by Destroy().
            if( material == null && renderer != null )
            {
                material = renderer.material;
            }
            return material;
        }

        set 
        {
            // A null assignment is ignored, so the material cannot be cleared through this setter.
            if( value != null )
            {
                if( material != null )
                {
                    // The old material is destroyed before it is replaced, so a material passed in
                    // must not still be in use elsewhere.
                    UnityEngine.Object.Destroy( material );
                }
                material = value;
                if( renderer != null )
                {
                    renderer.material = material;
                }
            }
        }
    }

    #endregion

    protected DDGameObject()
    {
    }

    public static DDGameObject CreateNew( float _width = 0f, float _height = 0f )
    {
        GameObject gO = new GameObject();
        DDGameObject newDDGameObject = ( DDGameObject ) gO.AddComponent( typeof( DDGameObject ) );
        newDDGameObject.Width = _width;
        newDDGameObject.Height = _height;
        return newDDGameObject;
    }

    public virtual void Awake()
    {
        SetupDDGameObject();
    }

    public virtual void Start()
    {
        return;
    }

    public virtual void Update()
    {
        return;
    }

    /// <summary>
    /// Normalise a Vector3 so its x and y components are an integer multiple of screen pixels (1/30th world space unit)
    /// </summary>
    /// <param name="value">The position to normalise</param>
    /// <returns>A version of value where x and y are snapped to the nearest pixel</returns>
    protected Vector3 NormalisePixels( Vector3 value )
    {
        // One screen pixel is 1/30 of a world unit; the texture sizes in DDGameObjectRTT use the
        // same factor of 30.
        float pixel = 1.0f / 30.0f;

        // Floor snaps downward, so negative values move away from zero. For example, x = 1.05
        // gives 31 pixels, which is 1.0333.
        float newX = Mathf.Floor( value.x / pixel );
        newX *= pixel;
        // The +0.01 and truncation to hundredths absorb float error from the floor and multiply.
        // 1.0333 becomes 1.04, so x can land slightly off the 1/30 grid; y gets no such step.
        newX = ( int ) ( ( newX + 0.01f ) * 100 ) / 100.0f;

        float newY = Mathf.Floor( value.y / pixel );
        newY *= pixel;

        return new Vector3(newX, newY, value.z);
    }

    protected virtual void SetupDDGameObject()
    {
        // Runs from Awake, which Unity calls during AddComponent, so CreateNew's Width and Height
        // assignments come after this reset.
        Width = 0;
        Height = 0;
        fixedExtents = false;
        parent = null;
        visible = true;
    }

    private bool SetVisibility( bool _visible )
    {
        //Lets only bother if this is a toggle situation
        if( visible != _visible )
        {
            //Save our new visibility...
            visible = _visible;
            //...apply it to the renderer if we have one...
            if( renderer != null )
            {
                renderer.enabled = Visible;
            }
            //...and then call it on our children too.
            if( children != null )
            {
                foreach( DDGameObject ddGO in children )
                {
                    // A locked child keeps its own visibility and so does its whole subtree, since
                    // the cascade stops there.
                    if( !ddGO.LockVisibility )
                    {
                        ddGO.Visible = Visible;
                    }
                }
            }
            //Return true for success
            return true;
        }
        //We didn't have to change anything so return false for unnecessary
        return false;
    }

    protected bool SetParent( DDGameObject _parent )
    {
        // The parent is attached first and only undone afterwards if it turns out to be one of our
        // own direct children. Deeper cycles are not detected.
        parent = _parent;
        if( parent != null )
        {
            transform.parent = _parent.transform;
        }
        else
        {
            transform.parent = null;
        }
        if( children != null )
        {
            if( children.Contains( _parent ) )
           {
                parent = null;
                transform.parent = null;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Add another DDGameObject to the hierarchy as a child.
    /// </summary>
    /// <param name="_child">The new child</param>
    /// <returns>True for success, false for failure (eg the child is ALREADY a child)</returns>
    public virtual bool AddChild( DDGameObject _child )
    {
        // The child is added to the list only after SetParent succeeds, and it then takes on this
        // object's current visibility.
        if( _child.SetParent( this ) == true )
        {
            if( children == null )
            {
                children = new List<DDGameObject>();
            }
            children.Add( _child );
            _child.Visible = Visible;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Remove a DDGameObject to the hierarchy as a child.
    /// </summary>
    /// <param name="_child">The child to remove</param>
    /// <returns>True for success, false for failure (eg the child is not present)</returns>
    public virtual bool RemoveChild( DDGameObject _child )
    {
        if( children == null )
        {
            return false;
        }
        if( children.Contains( _child ) == true )
        {
            children.Remove( _child );
            // Detaching sets transform.parent to null, which leaves the child at the root of the
            // scene with its world position kept.
            _child.SetParent( null );
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calculate the extents (width and height to the furthest extremes of this object and its descendants.
    /// </summary>
    public virtual void CalcExtents( bool _recursive )
    {
        // Leaf objects keep whatever Width and Height were assigned to them.
        if( children == null )
        {
            return;
        }
        foreach( DDGameObject DDGO in children )
        {
            if( _recursive )
            {
                DDGO.CalcExtents( _recursive );
            }
            // Extents only ever grow here and never shrink. Each child's far edge is its local
            // position plus its size: a child at x = 2 with Width 3 raises Width to at least 5.
            if( fixedExtents == false )
            {
                if( Width < ( DDGO.transform.localPosition.x + DDGO.Width ) )
                {
                    Width = ( DDGO.transform.localPosition.x + DDGO.Width );
                }
                if( Height < ( DDGO.transform.localPosition.y + DDGO.Height ) )
                {
                    Height = ( DDGO.transform.localPosition.y + DDGO.Height );
                }
            }
        }
    }

    /// <summary>
    /// Calculate the actual thickness due to this objects and its descendants' depth.
    /// </summary>
    private float CalcThickness()
    {
        float thickness = 0;

        if( children != null )
        {
            float childThickness;
            foreach( DDGameObject DDGO in children )
            {
                childThickness = DDGO.Thickness;
                // A child at local z = -0.5 with thickness 1 counts as 1.5; a child placed in
                // front, at positive z, adds nothing.
                if( DDGO.transform.localPosition.z < 0 )
                {
                    //It is 'behind' its parent, so compensate for that
                    childThickness -= DDGO.transform.localPosition.z;
                }
                if( childThickness > thickness )
                {
                    thickness = childThickness;
                }
            }
        }

        return thickness;
    }

    /// <summary>
    /// Destroy this DDGameObject entirely.
    /// This is greedy and will kill all descendants too.
    /// </summary>
    public virtual void Destroy()
    { 
        if( children != null )
        {
            // Each child is detached first, so its own Destroy does not call back into RemoveChild
            // and change this list while it is being iterated.
            foreach( DDGameObject DDGO in children )
            {
                DDGO.SetParent( null );
                DDGO.Destroy();
            }
            children.Clear();
            children = null;
        }
        if( parent != null )
        {
            parent.RemoveChild( this );
        }
        if( material != null )
        {
            // This calls Unity's Object.Destroy(Object) overload, not this parameterless method.
            Destroy( material );
            material = null;
        }
        Destroy( gameObject );
    }

}
