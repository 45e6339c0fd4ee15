/*
 * Handles the Wizard class's glyph rules. Glyphs whose direct base is GlyphItem are made
 * stackable, both when added to the inventory (followed by a re-add event) and when spawned on a
 * level, where an unrevealed cell also gets a GenericGlyphIndicator. Converting an item drains up
 * to 10 conversion value from every other glyph in the inventory into the player's conversion
 * amount. The simulated path adds the same total to the event without touching any item. A
 * fireball glyph cast queues a BurnEnemyEvent on its target.
 */
using UnityEngine;

public class ClassWizardHandler : GameEventHandler
{
    protected bool glyphAdded;

    public ClassWizardHandler()
        : base( 15 )  //constructor
    {
        typeList.Add( typeof( InventoryAddItemEvent       ) );
        typeList.Add( typeof( ItemSpawnEvent              ) );
        typeList.Add( typeof( FireballGlyphCastEvent      ) );
        typeList.Add( typeof( PlayerConvertItemEvent      ) );
        typeList.Add( typeof( NullWizardEvent             ) );

        // PlayerConvertItemEvent is also handled during simulation, through
        // ProcessSimulatedGameEvent.
        simulatedTypeList.Add( typeof( PlayerConvertItemEvent ) );

        glyphAdded = false;
    }

    public virtual void ProcessGameEvent( PlayerConvertItemEvent _event )
    {
        Inventory inventory = _event.player.Inventory;
        int       removeAmount;
        int       totalRemoved = 0;

        foreach( InventoryItem item in inventory.GetAllItems() )
        {
            // IsSubclassOf accepts any descendant of GlyphItem, unlike the direct-base check in
            // the add and spawn handlers. The item being converted is skipped.
            if( item.GetType().IsSubclassOf( typeof( GlyphItem ) ) && item.ConversionValue > 0 && item != _event.item )
            {
                // Each glyph gives at most 10: a value of 25 gives 10 and keeps 15, while a value
                // of 4 gives 4 and drops to 0.
                removeAmount = Mathf.Min( item.ConversionValue, 10 );
                item.ConversionValue -= removeAmount;
                totalRemoved += removeAmount;
            }
        }

        _event.player.AddConversionAmount( totalRemoved );
    }

    /// <summary>
    /// Uses the same selection and the same cap of 10 as the real handler but leaves
    /// ConversionValue untouched, adding the total to the event instead of to the player.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent( PlayerConvertItemEvent _event )
    {
        Inventory inventory = _event.player.Inventory;
        int       removeAmount;
        int       totalRemoved = 0;

        foreach( InventoryItem item in inventory.GetAllItems() )
        {
            if( item.GetType().IsSubclassOf( typeof( GlyphItem ) ) && item.ConversionValue > 0 && item != _event.item )
            {
                removeAmount = Mathf.Min( item.ConversionValue, 10 );
                totalRemoved += removeAmount;
            }
        }

        _event.conversionAmount += totalRemoved;
    }

    public virtual void ProcessGameEvent( NullWizardEvent _event )
    {
        glyphAdded = true;
    }

    public virtual void ProcessGameEvent( InventoryAddItemEvent _event )
    {
        if( _event.item.GetType().BaseType == typeof( GlyphItem ) )
        {
            // Only glyphs that are not yet stackable are changed and re-added, so an already
            // stackable glyph triggers no further re-add.
            if( ( _event.item.ItemType & InventoryItemType.Stackable ) == 0 )
            {
                _event.item.ItemType |= InventoryItemType.Stackable;
                EventManager.AddEvent( new InventoryReAddItemEvent( _event.player, _event.item ) );
            }
        }
    }

    public virtual void ProcessGameEvent( ItemSpawnEvent _event )
    {
        if( _event.item.GetType().BaseType == typeof( GlyphItem ) )
        {
            _event.item.ItemType |= InventoryItemType.Stackable;

            // A GenericGlyphIndicator is created at the spawn position only when that cell is not
            // yet revealed.
            if( !_event.parentLevel.IsRevealed( _event.gridX, _event.gridY ) )
            {
                GenericGlyphIndicator backLayer = new GenericGlyphIndicator( _event.parentLevel, _event.gridX, _event.gridY );
            }
        }
    }

    public virtual void ProcessGameEvent( FireballGlyphCastEvent _event )
    {
        EventManager.AddEvent( new BurnEnemyEvent( _event.player, _event.target ) );
    }
}
