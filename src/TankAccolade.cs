/// <summary>
/// Accolade that only sets its name, description and a score of 2000.
/// </summary>
public class TankAccolade : AccoladeBase
{
	public TankAccolade()
	{
		name = "Tank";			
		description = "Never drop below 20% health";
		score = 2000;
	}
}
