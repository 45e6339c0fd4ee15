/// <summary>
/// Accolade worth 1500 score, with fixed English name and description strings.
/// </summary>
public class PoisonAccolade : AccoladeBase
{
    public PoisonAccolade()
        : base()
    {
        name = "Feeling Queasy";

        description = "Get poisoned 10 times";

        score = 1500;
    }
}
