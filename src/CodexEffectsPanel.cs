/*
 * Shows one applied effect in the codex. The factory stores the effect and width, then
 * PopulatePanel places a description, the effect's sprite above it and the short name beside the
 * sprite, with a band background behind the sprite. RefreshPanel normalises both texts. MarkAsRead
 * takes the entry off the new list and attaches a marker to the portrait.
 */
using UnityEngine;

public class CodexEffectsPanel : CodexBasePanel
{
	//##################################
	// Protected Class Scope Variables
	//##################################
	protected TextMeshBase name = null;
	protected TextMeshBase desc = null;
	protected SpriteBase  portrait   = null;
    protected SpriteBase  bgSprite   = null;
    
	protected AppliedEffect effect = null;
	protected DDGameObject  effectDisplay = null;
	protected EffectManager manager = null;
    
    /// <summary>
    /// Static and shared by every instance, so successive panels cycle through background bands 0,
    /// 1 and 2.
    /// </summary>
    static protected int bgVar = 0;
	
	//####################################
	//              Factory
	//####################################
	
	public static CodexEffectsPanel CreateNew(AppliedEffect _effect, float _width)
	{	
		GameObject go = new GameObject();
		CodexEffectsPanel cep = (CodexEffectsPanel)go.AddComponent(typeof(CodexEffectsPanel));
		
		cep.effect = _effect;
		cep.Width = _width;
		
		cep.PopulatePanel();
		// RefreshPanel uses name and desc, which only PopulatePanel creates.
		cep.RefreshPanel();
		
		return cep;
	}

	protected override void PopulatePanel()
	{
        //Default offsets
        float depth = -0.1f;		//Underlay is constructed in header class at same depth
		float space = 0.2f;
        
        //Base init
        effect.CornerText = "";
        
        //Description text
        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        
        desc.DefaultColor = new Color(0.24f,0.12f,0.00f);
        
        //Default or override sizing
        desc.Width = Width-space;
        desc.Text = effect.CodexDescription;
		
		AddChild(desc);
		// The description starts 0.4 up plus its own height.
		desc.transform.localPosition = new Vector3(space, space+space+desc.Height, depth);
        
		//Portrait
		portrait = effect.GetSprite(false);
		AddChild(portrait);
        
		// The portrait sits space above the description's y, and the name is placed level with the
		// portrait's top.
		portrait.transform.localPosition = new Vector3(0, desc.transform.localPosition.y+space, depth);
        
		//Title text
		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.Text = effect.CodexShortDescription;
		
		AddChild(name);
        name.transform.localPosition = new Vector3(portrait.Width + space+0.01f, 
		                                           portrait.transform.localPosition.y + portrait.Height, 
		                                           depth);
        
		//BG Sprite
		Height = portrait.transform.localPosition.y + portrait.Height +space;
        
        ClearBackground();
        
        // Each band is 44 atlas rows apart: bgVar 0 uses rows 1 to 43, 1 uses rows 45 to 87, and 2
        // uses rows 89 to 131. The counter wraps back to 0 after 2.
        Vector4 tmp = new Vector4(268,1+( bgVar*44),557,43+(bgVar*44));
        bgVar++;
        if(bgVar>2)
        {
            bgVar = 0;
        }
        bgSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", tmp, (557-268)/30.0f, 43/30.0f);
        AddChild(bgSprite);
        
        // The band sits behind the portrait, offset 0.3 left and 0.55 down, and 0.01 further along
        // z.
        bgSprite.transform.localPosition = portrait.transform.localPosition + new Vector3(-0.3f,-0.55f,0.01f);
	}
	
	//####################################
	//      Events that need specific
	//         notification actions
	//####################################
	
	public override void RefreshPanel()
	{
		base.RefreshPanel ();
		name.NormalisePosition();
		desc.NormalisePosition();
	}
	
	public override void MarkAsRead(string _codexString)
	{
		if(InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
		{
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			// The marker is a child of the portrait, so it moves with it; it sits just above the
			// portrait's top-left corner.
			DDGameObject newSym = GetNewSymbol();
			portrait.AddChild(newSym);
            newSym.transform.localPosition = new Vector3(-0.2f, portrait.Height+0.2f, -0.1f);
		}
	}
}
