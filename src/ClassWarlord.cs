/*
 * Defines the Warlord player class. The base constructor receives the localized name and two
 * description texts, a texture path and the number 8, and the constructor then records the
 * portrait, building and trait types. SetupStats gives a new player six melee weapon slots, a free
 * DeathProtectionGlyph and the three Warlord effects. SetupHandlers registers ClassWarlordHandler.
 * CalcSpecificDamageBonus returns 30 when an attack leaves the player at half health or less.
 */
using UnityEngine;

public class ClassWarlord : PlayerClass
{
    public ClassWarlord()
        : base( TextManager.getTextManager().GetText( "ClassName_Warlord" ),
                TextManager.getTextManager().GetText( "ClassDesc_Warlord" ),
                TextManager.getTextManager().GetText( "ClassDesc2_Warlord" ),
                "textures/HeroBase",
                8 )
    {
        this.portraitName     = "Warlord";
        this.buildingName     = "AdventurersGuild03";
        this.buildingSpriteNum = 54284;


        // These are the same three effect types that SetupStats applies to the player; here they
        // are only recorded in the trait list.
        this.classTraits.Add( typeof( WarlordCourageousEffect ) );
        this.classTraits.Add( typeof( WarlordDeterminedEffect ) );
        this.classTraits.Add( typeof( WarlordDefiantEffect ) );
    }

    public override void SetupStats( PlayerObject _player )
    {
        // Six identical calls, so the player ends up with six melee weapon slots.
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        _player.Inventory.AddSlot( new InventorySlot( _player.Inventory, InventoryItemType.WeaponMelee ) );
        // The glyph goes straight into the inventory through AddFreeItem, not through an inventory
        // event.
        _player.Inventory.AddFreeItem( new DeathProtectionGlyph() );

        _player.Effects.AddEffect( typeof( WarlordCourageousEffect ) );
        _player.Effects.AddEffect( typeof( WarlordDeterminedEffect ) );
        _player.Effects.AddEffect( typeof( WarlordDefiantEffect ) );
    }

    public override void SetupHandlers( PlayerObject _player )
    {
        EventManager.AddHandler( new ClassWarlordHandler() );
    }

    public override float CalcSpecificDamageBonus( PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo )
    {
        // The bonus depends on health after the attack. With HealthMax 10, a playerHealthEnd of 5
        // gets 30 and a playerHealthEnd of 6 gets 0.
        if( _attackInfo.playerHealthEnd <= _player.HealthMax / 2 )
        {
            return 30.0f;
        }

        return 0f;
    }
}
