/*
 * Boon effect whose short text states a plant count. One constructor sets the count to 1 and the
 * other takes it as given; both then build the texts and set the same sprite and border style 1.
 */
using UnityEngine;

public class PlantBoonEffect : AppliedEffect
{
	private int plantNum;
	public PlantBoonEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		this.plantNum = 1;
		this.UpdateDescription (); 
		this.spriteNum = 47231;
		this.borderStyle = 1;
	}	
	
	public PlantBoonEffect(EffectManager _effectManager, int _plantNum)
		: base(_effectManager)
	{
		this.plantNum = _plantNum;
		this.UpdateDescription (); 
		this.spriteNum = 47231;
		this.borderStyle = 1;
	}	

	/// <summary>
	/// plantNum fills the {0} slot of the localized short text through string.Format. The other two
	/// texts are fixed lookups.
	/// </summary>
	private void UpdateDescription()
	{
		this.ShortDescription = string.Format (TextManager.getTextManager().GetText("EffectDescription_BoonPlant"), this.plantNum);
		this.Description  = TextManager.getTextManager().GetText("EffectShortDescription_BoonPlant");
		this.codexShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonPlant_codex");
	}
}
