/// <summary>
/// Piety effect with no effect manager. Its border style is picked from the sign of pietyNum when
/// the sprite is created, unless it is marked as a boon cost.
/// </summary>
public class PietyEffectBase : AppliedEffect
{
	protected bool isBoonCost;

	protected int pietyNum;

	public int PietyNum
	{
		get
		{
			return pietyNum;
		}
	}

	public bool IsBoonCost
	{
		get
		{
			return isBoonCost;
		}
	}

	public PietyEffectBase(int _pietyNum)
		: base(null)
	{
		ShortDescription = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_06");
		Description = TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_06");
		spriteNum = 6145;
		pietyNum = _pietyNum;
	}

	protected override void CreateSprite(bool _verbose)
	{
		// Positive, negative and zero values each get their own border, chosen before
		// base.CreateSprite runs.
		if (pietyNum > 0)
		{
			borderStyle = 129;
		}
		else if (pietyNum < 0)
		{
			borderStyle = 130;
		}
		else if (pietyNum == 0)
		{
			borderStyle = 128;
		}
		// A boon cost always gets the zero-piety border. For example, pietyNum 5 with isBoonCost
		// set gets 128.
		if (isBoonCost)
		{
			borderStyle = 128;
		}
		base.CreateSprite(_verbose);
	}
}
