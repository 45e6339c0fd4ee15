/// <summary>
/// The assassin player class. Its setup gives the player six item slots, a free poison glyph, a
/// 20-point cut to bonus damage percentage and three trait effects, and registers two event
/// handlers. Its damage hook then adds 40 against any enemy carrying either poison effect.
/// </summary>
public class ClassAssassin : PlayerClass
{
    
    public ClassAssassin() : base(TextManager.getTextManager().GetText("ClassName_Assassin"), TextManager.getTextManager().GetText("ClassDesc_Assassin"), TextManager.getTextManager().GetText("ClassDesc2_Assassin"), "textures/HeroBase", 9)
    {
        portraitName = "Assassin";
        buildingName = "ThiefDen03";
        // The same three effect types listed as traits are added to the player in SetupStats.
        classTraits.Add(typeof(AssasinPoisonEffect));
        classTraits.Add(typeof(AssasinLightFootEffect));
        classTraits.Add(typeof(AssasinSwiftHandEffect));
        buildingSpriteNum = 54281;
    }
    public override void SetupStats(PlayerObject _player)
    {
        // All six slots are added before the free PoisonGlyph is given.
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.Item));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.Item));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.Item));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.Item));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.Item));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.Item));
        _player.Inventory.AddFreeItem(new PoisonGlyph());
        // The -= lowers whatever value the player already has by 20 rather than setting it.
        _player.BonusDamagePercentage -= 20;
        _player.Effects.AddEffect(typeof(AssasinPoisonEffect));
        _player.Effects.AddEffect(typeof(AssasinLightFootEffect));
        _player.Effects.AddEffect(typeof(AssasinSwiftHandEffect));
    }
    public override void SetupHandlers(PlayerObject _player)
    {
        // Fresh handler instances are registered on each call.
        EventManager.AddHandler(new ClassAssassinHandler());
        EventManager.AddHandler(new AssassinAttackHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        // Either plain or stacking poison qualifies. The player and attack info are not read, so
        // every attack on a poisoned enemy gets 40 and any other attack gets 0.
        if (_enemy.Effects.CheckEffect(typeof(PoisonEnemyEffect))
            || _enemy.Effects.CheckEffect(typeof(PoisonStackEnemyEffect)))
        {
            return 40f;
        }
        return 0f;
    }
}
