/// <summary>
/// Bundles an enemy, a god, an inventory item and an int level-up value into one record.
/// </summary>
public struct ActivityListStruct {

    public EnemyBase enemy;
    public GodBase god;
    public InventoryItem item;
    public int levelUp;

}
