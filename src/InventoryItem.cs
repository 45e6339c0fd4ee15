/*
 * Holds one inventory item's values, sprite data, flags and effect managers, with virtual hooks
 * for subclasses to override. The constructor fills defaults. AddedToInventory then records the
 * owner and queues pickup sound and codex events, and RemovedFromInventory clears the owner and
 * may record a locker kill. CreateSprite builds the item's graphic from a sprite number or a
 * sprite name. InventoryHandler reads Owner, Usable and ConversionValue to decide mouse-over,
 * hotkey and conversion behaviour.
 */
using UnityEngine;
using System.Xml.Serialization;


public class InventoryItem
{
    protected int conversionValue = 0;

    protected SpriteBase graphic = null;

    protected string spriteName;
    protected string droppedSpriteName;
    public int spriteNumber = 0;
    public int droppedSpriteNumber = 0;
    public int mouseOverSpriteNumber = 0;
    protected float hueShift = 0;

    protected string name = null;
    protected string description = null;
    protected string explanation = null;

    protected int val;
    protected int fa;
    protected int slotsNeeded;
    protected int charges;

    // flesh charge items
    public int ValuePerCharge { get { return valuePerCharge; } set { valuePerCharge = value; } }
    protected int valuePerCharge;

    /// <summary>
    /// The constructor copies val into fa, so BaseValue starts equal to Value. Later changes to
    /// either one leave the other unchanged.
    /// </summary>
    public virtual int Value { get { return val; } set { val = value; } }

    //used to store how much a glyph is worth in terms of fa
    public int BaseValue { get { return fa; } set { fa = value; } }


    protected bool cursed;
    protected bool fromLocker;
    protected bool usable;
    protected bool convertPerCharge;
    protected bool showCodex;


    protected InventoryItemType itemType;

    protected InventoryItemUseInfo useType;

    protected PlayerObject owner = null;

    protected EffectManager addedEffects = null;
    protected EffectManager removedEffects = null;

    public InventoryItemUseInfo UseType { get { return useType; } }

    /// <summary>
    /// Defaults: one slot needed, charges at -1, not usable, not cursed, codex shown, and the
    /// dropped sprite name equal to the sprite name. Each item gets its own two EffectManager
    /// instances.
    /// </summary>
    public InventoryItem(int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType)
    {
        val = _value;
        fa = val;
        valuePerCharge = 0;
        conversionValue = _conversionValue;

        name = _name;
        description = string.Empty;
        explanation = string.Empty;
        hueShift = 0;

        spriteName = _spriteName;
        droppedSpriteName = _spriteName;

        itemType = _itemType;
        slotsNeeded = 1;
        charges = -1;
        convertPerCharge = false;
        cursed = false;
        fromLocker = false;
        usable = false;
        showCodex = true;

        addedEffects = new EffectManager(Affects.Item);
        removedEffects = new EffectManager(Affects.Item);
    }

    #region properties
    /// <summary>
    /// InventoryHandler converts a dragged item over the convert button only when this is zero or
    /// more, so a negative value blocks conversion.
    /// </summary>
    public int ConversionValue { get { return conversionValue; } set { conversionValue = value; } }
    public int Charges { get { return charges; } set { charges = value; } }
    public bool ConvertPerCharge { get { return convertPerCharge; } set { convertPerCharge = value; } }
    public bool FromLocker { get { return fromLocker; } set { fromLocker = value; } }
    public bool Usable { get { return usable; } set { usable = value; } }
    /// <summary>
    /// Set only by AddedToInventory and cleared by RemovedFromInventory. The handler calls
    /// MouseOverItem only when this equals GameManager.player.
    /// </summary>
    public PlayerObject Owner { get { return owner; } }
    public string Description { get { return description; } set { description = value; } }
    public string DroppedSpriteName { get { return droppedSpriteName; } }
    public string SpriteName { get { return spriteName; } }
    public int SpriteNumber { get { return spriteNumber; } }
    public float HueShift { get { return hueShift; } }
    public bool ShowCodex { get { return showCodex; } }
    /// <summary>
    /// With no graphic, get returns a zero vector and set does nothing.
    /// </summary>
    public Vector3 Position
    {
        get
        {
            if (graphic != null)
            {
                return graphic.transform.position;
            }
            return new Vector3();
        }
        set
        {
            if (graphic != null)
            {
                graphic.transform.position = value;
            }
        }
    }
    public string Name { get { return name; } set { name = value; } }
    public virtual string Explanation { get { return explanation; } }
    public InventoryItemType ItemType { get { return itemType; } set { itemType = value; } }
    public EffectManager AddedEffects { get { return addedEffects; } set { addedEffects = value; } }
    public EffectManager RemovedEffects { get { return removedEffects; } set { removedEffects = value; } }
    #endregion

    /// <summary>
    /// CreateSprite prefers spriteNumber whenever it is above zero.
    /// </summary>
    public void SetAllSpriteNumbers(int _number)
    {
        spriteNumber = _number;
        droppedSpriteNumber = _number;
        mouseOverSpriteNumber = _number;
    }

    //this is called when the item is added to the player inventory
    //this is better than trying to use an InventoryItem constructor, as it cannot have access
    //to the player that owns it
    public virtual void AddedToInventory(PlayerObject _player)
    {
        //add event to play pickup sound
        owner = _player;

        //if crystal/flesh, don't do crystal sound
        AudioPickupItemEvent itemEvent = new AudioPickupItemEvent(0, ((itemType & InventoryItemType.limited) > 0) && ((itemType & InventoryItemType.gameInfo) <= 0), ((itemType & InventoryItemType.head) > 0));
        // The second flag is true only if the limited bit is set and the gameInfo bit is clear,
        // e.g. limited alone gives true and limited|gameInfo gives false. The third flag is true
        // when the head bit is set.
        EventManager.AddEvent(itemEvent);

        // IsSubclassOf excludes types derived from GlyphItem, but not GlyphItem itself. The codex
        // key is the full type name.
        if(GetType().IsSubclassOf(typeof(GlyphItem)) == false && showCodex == true)
        {
            EventManager.AddEvent(new CodexAddItemEntryEvent(this.GetType().ToString()));
        }
    }

    public virtual void RemovedFromInventory(PlayerObject _player)
    {
        owner = null;
        // Owner is cleared before the locker check, which reads only fromLocker.
        SetLockerKill();
    }

    /// <summary>
    /// InventoryHandler calls this on a use event only when no item is being dragged.
    /// </summary>
    public virtual void UseItem()
    {
        //do nothin!
    }

    public virtual void MouseOverItem()
    {
        // The default GridPos reaches MouseOverGridEvent, whose handler destroys the info panel
        // only if that position is in bounds of the current grid.
        EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
    }

    public virtual void DestroyItem()
    {
    }

    public virtual void SetLockerKill()
    {
        //stop it using this...
        if(fromLocker == true)
        {
            // Overwrites any type recorded earlier on the shared InfoCarrier.
            InfoCarrier.GetInfoCarrier().LockerKill = this.GetType();
        }
    }

    virtual public SpriteBase CreateSprite(float _spriteInGameWidth = 1f, float _spriteInGameHeight = 1f)
    {
        if (spriteNumber > 0)
        {
            return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, _spriteInGameWidth, _spriteInGameHeight, hueShift);
        }

        // Named-sprite fallback, used when spriteNumber is zero or negative. Both branches apply
        // hueShift.
        return SpriteLoader.GetSpriteLoader().CreateSprite(spriteName, new Vector4(0, 0, 20, 20), _spriteInGameWidth, _spriteInGameHeight, hueShift);
    }

    public virtual bool CanUseNow()
    {
        // The base version returns only the usable flag, and overrides can add further conditions.
        return usable;
    }
}
