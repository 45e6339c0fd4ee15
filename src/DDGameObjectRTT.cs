/*
 * Shows its children as a single textured sprite: a supplied camera renders them into a
 * RenderTexture, and a blank sprite parented under this object displays that texture. The children
 * are not under this transform. They hang off a separate DDGameObject called stapleParent, and
 * AddChild, RemoveChild, GetChildren and CalcExtents all forward to it. Awake only runs
 * SetupDDGameObject, so the texture, sprite and staple parent exist only after SetupRenderObjects.
 * Both CreateNew overloads call it after setting the size and register the object with
 * RenderManager, which then supplies the camera to Render.
 */
using UnityEngine;
using System.Collections.Generic;

public class DDGameObjectRTT : DDGameObject
{
    #region Properties
    protected RenderTexture myTexture;
    protected SpriteBase mySprite;
    protected DDGameObject stapleParent;

    /// <summary>
    /// Render draws when renderEveryFrame is true or when renderedOnce is still false, so with
    /// renderEveryFrame off the texture is drawn once and then kept.
    /// </summary>
    protected bool renderedOnce = false;
    protected bool renderEveryFrame = true;
    public bool RenderEveryFrame
    {
        get { return renderEveryFrame; }
        // Clearing renderedOnce makes the next Render call draw at least once, even when switching
        // to render-once mode.
        set { renderEveryFrame = value; renderedOnce = false; }
    }
    #endregion

    protected DDGameObjectRTT()
    {
    }

    public static DDGameObjectRTT CreateNew( float _width, float _height )
    {
        GameObject gO = new GameObject();
        DDGameObjectRTT newDDGORTT = ( DDGameObjectRTT ) gO.AddComponent( typeof( DDGameObjectRTT ) );
        // Width and Height are assigned after AddComponent because Awake, run inside AddComponent,
        // resets both to zero through SetupDDGameObject.
        newDDGORTT.Width = _width;
        newDDGORTT.Height = _height;
        // A negative index selects the RenderManager.AddToRenderList overload without an index in
        // SetupRenderObjects.
        newDDGORTT.SetupRenderObjects(-1);
        return newDDGORTT;

    }

    public static DDGameObjectRTT CreateNew(float _width, float _height, int _renderIndex)
    {
        GameObject gO = new GameObject();
        DDGameObjectRTT newDDGORTT = (DDGameObjectRTT)gO.AddComponent(typeof(DDGameObjectRTT));
        newDDGORTT.Width = _width;
        newDDGORTT.Height = _height;
        newDDGORTT.SetupRenderObjects(_renderIndex);
        return newDDGORTT;

    }

    public override void Awake()
    {
        SetupDDGameObject();
    }

    protected virtual void SetupRenderObjects( int _renderIndex )
    {
        // On a repeat call the old sprite is destroyed and a new texture and sprite are built at
        // the current size.
        if( mySprite != null )
        {
            mySprite.Destroy();
            mySprite = null;
            myTexture = null;
        }
        // 30 texture pixels per map unit, truncated: Width 2.01 and Height 1.5 give a 60 x 45
        // texture. The 0 requests no depth buffer.
        myTexture = new RenderTexture( ( int ) ( Width * 30 ), ( int ) ( Height * 30 ), 0 );
        myTexture.filterMode = FilterMode.Point;
        mySprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite( Width, Height, false );
        mySprite.Material.mainTexture = myTexture;
        mySprite.SetColor( new Color( 1.0f, 1.0f, 1.0f, 1.0f ) );
        mySprite.transform.parent = transform;
        mySprite.transform.localPosition = new Vector3(0, 0, 0);
        // The staple parent is created once, as its own root GameObject, and only resized on later
        // calls, so existing children survive a rebuild.
        if( stapleParent == null )
        {
            stapleParent = DDGameObject.CreateNew( Width, Height );
        }
        else
        {
            stapleParent.Width = Width;
            stapleParent.Height = Height;
        }

        if( _renderIndex >= 0 )
        {
            RenderManager.AddToRenderList(this, _renderIndex);
        }
        else
        {
            RenderManager.AddToRenderList(this);
        }
    }

    public virtual void ReorderRenderStaplePos( float xOffset )
    {
        // Render aims the camera from this world position, so moving the staple parent changes
        // what ends up in the texture.
        stapleParent.transform.position = NormalisePixels( new Vector3( xOffset, 0.0f, 0.0f ) );
    }

    public override bool AddChild( DDGameObject _child )
    {
        return stapleParent.AddChild( _child );
    }

    public override bool RemoveChild( DDGameObject _child )
    {
        return stapleParent.RemoveChild( _child );
    }

    /// <summary>
    /// A list of all the children contained within this one.
    /// </summary>
    public new List<DDGameObject> GetChildren
    { 
        get
        {
            if( stapleParent != null && stapleParent.GetChildren != null)
            {
                return stapleParent.GetChildren;
            }
            else
            {
                return new List<DDGameObject>();
            }
        }
    }

    public override void CalcExtents( bool _recursive )
    {
        stapleParent.CalcExtents( _recursive );
    }

    /// <summary>
    /// Destroys the staple parent and its descendants, then the texture, the sprite and finally
    /// this GameObject.
    /// </summary>
    public virtual void Destroy()
    {
        if( stapleParent != null )
        {
            stapleParent.Destroy();
        }
        if( myTexture != null )
        {
            Destroy( myTexture );
        }
        if (mySprite != null)
        {
            mySprite.Destroy();
        }
        Destroy( gameObject );
    }

    /// <summary>
    /// The actual rendering call needs to be done each frame afterwards.
    /// </summary>
    public virtual void Render( Camera _myCamera )
    {
        float pixel = 1.0f / 30.0f;
        _myCamera.orthographic = true;
        // An orthographic size of Height/2 shows Height units vertically, and the aspect
        // Width/Height then shows Width units horizontally.
        _myCamera.orthographicSize = Height / 2;
        _myCamera.aspect = Width / Height;
        _myCamera.backgroundColor = new Color( 0, 0, 0, 0 );

        // Aims at the centre of the staple parent's Width x Height area. The x centre is snapped
        // down to a 1/30 grid and nudged one pixel; y is nudged two pixels. For example, x 3.05
        // gives 91/30 and then 92/30 (about 3.067).
        float xB = stapleParent.transform.position.x + ( Width / 2 );
        float yB = stapleParent.transform.position.y + ( Height / 2 );

        xB = Mathf.Floor( xB / pixel );
        xB *= pixel;
        xB += pixel;

        yB = Mathf.Floor( yB / pixel );
        yB *= pixel;
        yB += (pixel * 2);

        _myCamera.gameObject.transform.position = new Vector3(xB,yB, -10);

        _myCamera.targetTexture = myTexture;
        // targetTexture is assigned on every call, but the draw itself can be skipped when
        // render-once mode has already drawn.
        if( renderEveryFrame || renderedOnce == false)
        {
            _myCamera.Render();
            renderedOnce = true;
        }
    }
}
