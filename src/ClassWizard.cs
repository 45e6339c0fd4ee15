/*
 * Defines the Wizard player class, built the same way as ClassWarlord: localized texts, a texture
 * path and the number 2 go to the base constructor, and the constructor records portrait, building
 * sprite and three trait types. SetupStats gives six melee slots, sets the mana cost modifier to
 * -1, queues a zero-value FireballGlyph and applies the three Wizard effects. SetupHandlers
 * registers ClassWizardHandler.
 */
using UnityEngine;

public class ClassWizard : PlayerClass
{
    public ClassWizard()
        : base( TextManager.getTextManager().GetText( "ClassName_Wizard" ),
                TextManager.getTextManager().GetText( "ClassDesc_Wizard" ),
                TextManager.getTextManager().GetText( "ClassDesc2_Wizard" ),
                "textures/HeroBase",
                2 )
    {
        this.portraitName     = "Wizard";
        this.buildingName     = "WizardsTower01";
        this.buildingSpriteNum = 54285;


        // The trait list holds the same three types that SetupStats applies as effects.
        this.classTraits.Add( typeof( WizardMagicSenseEffect ) );
        this.classTraits.Add( typeof( WizardMagicAffinityEffect ) );
        this.classTraits.Add( typeof( WizardMagicAttunementEffect ) );
    }

    public override void SetupStats( PlayerObject _player )
    {
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );

        // The modifier is assigned outright, replacing whatever value it held before.
        _player.ManaCostModifier = -1;

        // give the player a single fireball glyph at the start
        InventoryItem glyph = new FireballGlyph();
        glyph.Value = 0;

        // The glyph is queued as an InventoryAddItemEvent rather than added directly, so handlers
        // for that event, such as the glyph stacking in ClassWizardHandler, can act on it when the
        // event is processed.
        EventManager.AddEvent( new InventoryAddItemEvent( _player, glyph ) );


        _player.Effects.AddEffect( typeof( WizardMagicSenseEffect ) );
        _player.Effects.AddEffect( typeof( WizardMagicAffinityEffect ) );
        _player.Effects.AddEffect( typeof( WizardMagicAttunementEffect ) );
    }

    public override void SetupHandlers( PlayerObject _player )
    {
        EventManager.AddHandler( new ClassWizardHandler() );
    }
}
