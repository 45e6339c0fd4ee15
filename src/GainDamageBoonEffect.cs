/// <summary>
/// A boon effect whose description reports a damage count, 1 by default or the value passed to the
/// second constructor, formatted into a localised template; both constructors use the same sprite
/// and border style.
/// </summary>
public class GainDamageBoonEffect: AppliedEffect 
{
	private int damageCount;
	
	public GainDamageBoonEffect(EffectManager _effectManager):base(_effectManager)
	{
        damageCount = 1;

        // The description is formatted once, from the count held at construction time.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainDamage"), damageCount);

        spriteNum = 52226;
        borderStyle = 1;

	}

    public GainDamageBoonEffect(EffectManager _effectManager,int _damage)
        : base(_effectManager)
    {
        damageCount = _damage;

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainDamage"), damageCount);

        spriteNum = 52226;
        borderStyle = 1;
    }

   
       
}
