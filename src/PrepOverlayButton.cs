/*
 * Builds a 1.4 by 1.4 button whose sprites depend on the preparation type, and keeps an optional
 * overlay icon centred on top of it. CreateNew creates the GameObject, loads the normal, hover,
 * pressed, current and disabled sprites, and puts the click handling on the current sprite.
 * Assigning OverlayIcon replaces and centres the icon. While the left mouse button is held, Update
 * stops re-centring the icon, so SetDragPosition can move it with the cursor. The disabled look
 * dims the icon, and enabling the button sets it back to white.
 */
using UnityEngine;

public class PrepOverlayButton : ButtonBase
{	
    /// <summary>
    /// The button owns this icon: the OverlayIcon setter destroys the old one before it stores a
    /// new one.
    /// </summary>
    protected SpriteBase overlayIcon;
    
    public PlayerClass classType;
    
    public PrepOverlayButton() 
    {
    }
    
    public SpriteBase OverlayIcon
    {
        get{ return this.overlayIcon; }
        set
        { 
            // Destroying the old icon first stops a replaced icon from staying behind as a second
            // child.
            if ( this.overlayIcon != null )
                this.overlayIcon.Destroy();
            this.overlayIcon = value;
            
            if ( this.overlayIcon != null ){
                this.AddChild( overlayIcon );
                // Centres the icon in the button. Example: a button width of 1.4 and an icon width
                // of 0.8 give x = (1.4 - 0.8) / 2 = 0.3. The z of -0.1 separates the icon in depth
                // from the button sprites.
                this.overlayIcon.transform.localPosition = new Vector3( ( this.width - this.overlayIcon.Width )/2f, ( this.height - this.overlayIcon.Height )/2f, -0.1f );
            }
        }
    }
    
    public override bool ButtonEnabled{
        get{ return base.ButtonEnabled; }
        set{ 
            base.ButtonEnabled = value;
            // This reads the getter rather than value, so it sees whatever state the base setter
            // settled on. Only enabling resets the colour; the dimmed colour comes from
            // LookDisabled.
            if ( this.ButtonEnabled &&  this.OverlayIcon != null)
                this.OverlayIcon.SetColor(Color.white);
        }
    }
        
    public static PrepOverlayButton CreateNew(PrepType _prepType){
        
        GameObject gameObject = new GameObject( "BaseButton" );
        PrepOverlayButton baseButton = (PrepOverlayButton) gameObject.AddComponent( typeof( PrepOverlayButton ) );

        // Each type uses three sprite numbers: normal, hover and pressed. Types other than Class
        // and Race keep these defaults, and the Prep branch sets the same values again.
        int spriteIndex = 0x00b000;
        int hoverSpriteIndex = 0x00b001;
        int pressSpriteIndex = 0x00b002;
        
        if ( _prepType == PrepType.Class ){
            spriteIndex = 0x00b003;
            hoverSpriteIndex = 0x00b004;
            pressSpriteIndex = 0x00b005;
        }
        
        if ( _prepType == PrepType.Race ){
            spriteIndex = 0x00b006;
            hoverSpriteIndex = 0x00b007;
            pressSpriteIndex = 0x00b008;
        }
        
        if ( _prepType == PrepType.Prep ){
            spriteIndex = 0x00b000;
            hoverSpriteIndex = 0x00b001;
            pressSpriteIndex = 0x00b002;
        }
        
        // The current and normal sprites are loaded by separate calls with the same number, so
        // each is its own sprite object.
        baseButton.currentSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( spriteIndex, 1.4f, 1.4f );
        baseButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( pressSpriteIndex, 1.4f, 1.4f );
        baseButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( hoverSpriteIndex, 1.4f, 1.4f );
        baseButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( spriteIndex, 1.4f, 1.4f );
        
        // The disabled state reuses the normal graphic, tinted gray.
        baseButton.disabledSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( spriteIndex, 1.4f, 1.4f );
        baseButton.disabledSprite.SetColor( Color.gray );
        
        baseButton.AddChild( baseButton.currentSprite );
        baseButton.AddChild( baseButton.clickedSprite );
        baseButton.AddChild( baseButton.mouseOverSprite );
        baseButton.AddChild( baseButton.normalSprite );
        baseButton.AddChild( baseButton.disabledSprite );
        
        baseButton.Width = 1.4f;
        baseButton.Height = 1.4f;
        
        // The ButtonAttach and the BoxCollider go on the current sprite's object, so clicks
        // register on that sprite.
        ButtonAttach buttonAttach = (ButtonAttach) baseButton.currentSprite.gameObject.AddComponent( typeof( ButtonAttach ) );
        
        baseButton.currentSprite.gameObject.AddComponent( typeof(BoxCollider) );
        buttonAttach.Button = baseButton;
        

        baseButton.currentSprite.transform.localPosition = new Vector3( 0f, 0f, 0f );
        
        return baseButton;

    }
    
    public override void Update ()
    {
        // The icon is re-centred every frame unless the left mouse button is held. This keeps a
        // drag from being undone, and the icon snaps back when the button is released.
        if ( overlayIcon != null && ! Input.GetMouseButton(0) ){     
            overlayIcon.transform.localPosition = new Vector3( ( this.width -  overlayIcon.Width)/2f, ( this.height - overlayIcon.Height )/2f, -0.1f );
        }
    }
    
    /// <summary>
    /// Sets a world position (not a local one), offset by -0.5 on x and y from the given point.
    /// </summary>
    public void SetDragPosition( Vector3 mousePosition ){
        if ( overlayIcon != null )
            overlayIcon.transform.position = ( mousePosition + new Vector3( -0.5f, -0.5f, 0f ) );
    }
    
    public override void LookDisabled ()
    {
        base.LookDisabled ();
        if ( overlayIcon != null){
            // Dims the icon to 0.3 gray, darker than the gray used for the disabled sprite.
            overlayIcon.SetColor( new Color( 0.3f, 0.3f, 0.3f ) );
        }
    }
}
