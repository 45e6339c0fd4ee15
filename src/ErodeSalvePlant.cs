/// <summary>
/// ErodePlant subclass that drops a Salve on death.
/// </summary>
public class ErodeSalvePlant : ErodePlant
{

    /// <summary>
    /// Public constructor for the ErodeSalvePlant.
    /// </summary>
    /// <param name="_level">The level to set the enemy stats too.</param>
    public ErodeSalvePlant(int _level)
        : base(_level)
    {
        // This overwrites any drop set by the base class, and EnemySpawnHandler keeps it over the
        // event's drop item.
        dropItem = new ManaFortitudePotionItem();
    }
}
