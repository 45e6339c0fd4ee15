/*
 * Boon effect whose description is the localized text formatted with a wall count, which is one by
 * default or a number the caller supplies.
 */
using UnityEngine;

public class WallWipeBoonEffect : AppliedEffect
{
    private int wallCount;
    
	public WallWipeBoonEffect(EffectManager _effectManager) : base(_effectManager)
	{
        wallCount = 1;
        // The count fills the text's format placeholder, so it must be set before this line.
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonWallWipe"), wallCount);

		spriteNum = 52246;
		borderStyle = 1;
	}
    
    public WallWipeBoonEffect(EffectManager _effectManager, int _count) : base(_effectManager)
	{
        wallCount = _count;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonWallWipe"), wallCount);
        
		spriteNum = 52246;
		borderStyle = 1;
	}
}
