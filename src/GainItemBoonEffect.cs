/*
 * A boon effect that grants an item named by a text key: each constructor stores the key, then
 * UpdateDescription resolves the item's display name and inserts it into the boon template. Only
 * the third constructor lets the caller choose the sprite.
 */
using UnityEngine;

public class GainItemBoonEffect: AppliedEffect 
{
	private string itemRef;
	
	public GainItemBoonEffect(EffectManager _effectManager):base(_effectManager)
	{
        // itemRef holds a text key, not a display name, and it must be set before
        // UpdateDescription runs.
        itemRef = "InvItemName_TaurogBlade";

        UpdateDescription();

        spriteNum = 52316;

        borderStyle = 1;
	}

    public GainItemBoonEffect(EffectManager _effectManager, string _itemRef)
        : base(_effectManager)
    {
        itemRef = _itemRef;

        UpdateDescription();

        spriteNum = 52316;

        borderStyle = 1;
    }

    public GainItemBoonEffect(EffectManager _effectManager, string _itemRef, int _spriteNum)
        : base(_effectManager)
    {
        itemRef = _itemRef;

        UpdateDescription();

        spriteNum = _spriteNum;

        borderStyle = 1;
    }

  

    /// <summary>
    /// Two lookups: the key gives the item name, which then fills the boon template fetched by the
    /// second lookup.
    /// </summary>
    private void UpdateDescription()
    {
        string itemName = TextManager.getTextManager().GetText(itemRef);

        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonItemGain"),itemName);
    }
}
