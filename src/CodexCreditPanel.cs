/*
 * Builds one credits page of the codex from a lore key. The factory sets the key and width, then
 * PopulatePanel creates a shared description text and runs the drawing routine that matches the
 * key. Each routine stacks bordered sections upward from the bottom of the panel by calling
 * StringSection. The y that StringSection returns is fed back in as the base of the next section.
 * Most routines finish with a large title on top and set Height from the top-most element. The
 * fields heading, body, portrait and Y_Adjusted are scratch values that must be set before each
 * StringSection call.
 */
using System.Collections.Generic;
using UnityEngine;

public class CodexCreditPanel : CodexBasePanel
{
    #pragma warning disable 0414
    //##################################
    // Protected Class Scope Variables
    //##################################
    protected TextMeshBase desc = null;
    /// <summary>
    /// Large title text, created only by the routines that draw a title; it stays null for the
    /// other keys. The local title inside StringSection is a separate object.
    /// </summary>
    protected TextMeshBase title = null;
    /// <summary>
    /// Edge length passed for both dimensions of every contributor portrait sprite, so the
    /// portraits are square.
    /// </summary>
    private float portSize   = 2.0f;
    
    //These are all re-used across functions for drawing 
    //but not across instances of the panel
    private float Y_Adjusted = 0;
    private string heading   = "NULL";
    /// <summary>
    /// Lines under the current heading. Each routine assigns a new list rather than clearing the
    /// old one; StringSection only iterates it during the call.
    /// </summary>
    private List<string> body = null;
    /// <summary>
    /// Portrait for the current section, or null for a text-only section. A null portrait widens
    /// the text in StringSection.
    /// </summary>
    private SpriteBase portrait = null;
    
    //Track which crediting to draw
    private int playVar = 0;
    /// <summary>
    /// Selects which routine PopulatePanel runs, so it must be set before PopulatePanel; CreateNew
    /// does this.
    /// </summary>
    protected string loreKey = null;
    
    //####################################
    //              Factory
    //####################################
    
    public static CodexCreditPanel CreateNew(string _loreKey, float _width)
    {
        GameObject go = new GameObject();
        CodexCreditPanel ccp = (CodexCreditPanel)go.AddComponent(typeof(CodexCreditPanel));
        
        // Key and width must be in place before PopulatePanel, which reads the key to choose the
        // content and the width to size every text.
        ccp.loreKey = _loreKey;
        ccp.Width   = _width;
        
        ccp.PopulatePanel();
        // RefreshPanel normalises desc, which only PopulatePanel creates, so this call must come
        // second.
        ccp.RefreshPanel();
        
        return ccp;
    }
    
    /// <summary>
    /// Creates the description text, resets the layout state and runs the routine that matches
    /// loreKey. The key checks are separate ifs, but the keys all differ, so at most one branch
    /// runs. An unknown key leaves an empty description and the default height of 12.
    /// </summary>
    protected override void PopulatePanel()
    {
        ClearBackground();
        
        //Description text
        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        
        desc.DefaultColor = new Color(0.24f,0.12f,0.00f);
        
        //Default or override sizing
        desc.Width = Width;
        desc.Text = "";
        
        AddChild(desc);
        // Places the still-empty description near the bottom; routines that fill it move it again
        // after setting its text.
        desc.transform.localPosition = new Vector3(0, 0.2f+desc.Height, -0.1f);
        
        //Initialise data
        Y_Adjusted = 0;
        // Default height, which only the picture branch below and unknown keys keep; every drawing
        // routine overwrites it.
        Height = 12;
        
        if(loreKey == ("CodexCredits_SOLRIVAN01"))
        {
            DrawSOLRIVANCredits();
        }
        
        if(loreKey == ("CodexCredits_SOLRIVAN02"))
        {
            DrawEECredits01();
        }
        
        if(loreKey == ("CodexCredits_SOLRIVAN03"))
        {
            DrawEECredits02();
        }
        
        if(loreKey == ("CodexCredits_SOLRIVAN04"))
        {
            DrawEECredits03();
        }
        
        if(loreKey == ("CodexCredits_SOLRIVAN05"))
        {
            DrawEECredits04();
        }
        
        if(loreKey == ("CodexCredits_Thank01"))
        {
            DrawThanks01();
        }
        
        // Draws a single picture with one centred line of text below it. The sprite is set half a
        // unit left of the centre x, while the centred text is anchored on the centre itself.
        if(loreKey == ("CodexCredits_ZSpam37"))
        {
            SpriteBase z37_spr = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(19471,1,1);
            AddChild(z37_spr);
            
            desc.Text = TextManager.getTextManager().GetText("CodexCreditExtra_00");
            desc.Alignment = DDTextAlignment.centre;
            
            z37_spr.transform.localPosition = new Vector3(Width/2.0f - 0.5f, 5.3f, -0.1f);
            desc.transform.localPosition = new Vector3(Width/2.0f, 3, -0.1f);
        }
        
        ClearBackground();
    }
    
    /// <summary>
    /// Draws one contributor section at the bottom, three more stacked above it, and then the blurb
    /// and a title on top. Height becomes the title's y plus space, so the panel ends just above
    /// the title.
    /// </summary>
    protected void DrawEECredits01()
    {
        //Variables for adjusting layout
        float space = 0.2f;
        
        heading = TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor01");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor01"));
        portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Elf/Berserker", new Vector4(0,0,128,128), portSize, portSize);
        // The first section sits at y = space. The returned y is its heading's position and
        // becomes the base for the next section.
        Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,space,-0.1f));
        
        List<string> s_Head = new List<string>();
        List<string> s_Body = new List<string>();
        // Headings, positions and portraits are filled in parallel, so entry i of each list
        // belongs to the same contributor. The loop indexes all three lists by the count of
        // s_Head, so they must stay the same length.
        List<SpriteBase> s_Port = new List<SpriteBase>();
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor02"));
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor03"));
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor04"));
        
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor02"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor03"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor04"));
        
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Vampire", new Vector4(0,0,128,128), portSize, portSize));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Human/Sorcerer", new Vector4(0,0,128,128), portSize, portSize));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0,0,128,128), portSize, portSize));
        
        for(int i=0; i<s_Head.Count; i++)
        {
            heading = s_Head[i];
            body = new List<string>();
            body.Add(s_Body[i]);
            portrait = s_Port[i];
            
            // Each later section starts 0.4 above the previous returned y (space plus 0.2). For
            // example, if the first call returned 3.0, the next base is 3.4.
            Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,Y_Adjusted+space+0.2f,-0.1f));
        }
        
        desc.Text = TextManager.getTextManager().GetText("CodexCredit_EE_Blurb");        
        // The blurb reuses the panel's own desc and sits 1.0 above the last section, adding its
        // own height as the other placements do.
        desc.transform.localPosition = new Vector3(0, Y_Adjusted + desc.Height + 1.0f, -0.1f);
        
        title = TextMeshBase.CreateNew("fonts/PortCred_28");
        title.DefaultColor = new Color(0.24f,0.12f,0.00f);
        
        title.Text = TextManager.getTextManager().GetText("CodexCredit_EE_Title");
        AddChild(title);
        // The title is stacked on the blurb with the same offsets, plus its own height and one
        // more space.
        title.transform.localPosition = new Vector3(0, Y_Adjusted + desc.Height + title.Height + space + 1.0f, -0.1f);
        
        Height = title.transform.localPosition.y + space;
    }
    
    /// <summary>
    /// Uses the same stacking as DrawEECredits01 for six contributor sections, with no blurb and no
    /// title. Height ends at the last returned y plus space.
    /// </summary>
    protected void DrawEECredits02()
    {
        //Variables for adjusting layout
        float space = 0.2f;
        
        heading = TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor05");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor05"));
        portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Bandit", new Vector4(0,0,128,128), portSize, portSize);
        Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,space,-0.1f));
        
        List<string> s_Head = new List<string>();
        List<string> s_Body = new List<string>();
        List<SpriteBase> s_Port = new List<SpriteBase>();
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor06"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor06"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Dwarf/Priest", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor07"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor07"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor08"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor08"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Elf/Transmuter", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor09"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor09"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Human/Wizard", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor10"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor10"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Druid", new Vector4(0,0,128,128), portSize, portSize));
        
        for(int i=0; i<s_Head.Count; i++)
        {
            heading = s_Head[i];
            body = new List<string>();
            body.Add(s_Body[i]);
            portrait = s_Port[i];
            
            Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,Y_Adjusted+space+0.2f,-0.1f));
        }
        
        Height = Y_Adjusted + space;
    }
    
    /// <summary>
    /// Six more contributor sections with the same 0.4 stacking, and no title; Height is the last
    /// returned y plus space.
    /// </summary>
    protected void DrawEECredits03()
    {
        //Variables for adjusting layout
        float space = 0.2f;
        
        heading = TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor11");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor11"));
        portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Human/Monk", new Vector4(0,0,128,128), portSize, portSize);
        Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,space,-0.1f));
        
        List<string> s_Head = new List<string>();
        List<string> s_Body = new List<string>();
        List<SpriteBase> s_Port = new List<SpriteBase>();
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor12"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor12"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/DragonSpawn", new Vector4(0,0,128,128), portSize, portSize, 0.4f));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor13"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor13"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Bandit", new Vector4(0,0,128,128), portSize, portSize, 0.5f));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor14"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor14"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Elf/Bloodmage", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor15"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor15"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Troll", new Vector4(0,0,128,128), portSize, portSize, 0.5f));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor16"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor16"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Druid", new Vector4(0,0,128,128), portSize, portSize, 0.34f));
        
        for(int i=0; i<s_Head.Count; i++)
        {
            heading = s_Head[i];
            body = new List<string>();
            body.Add(s_Body[i]);
            portrait = s_Port[i];
            
            Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,Y_Adjusted+space+0.2f,-0.1f));
        }
        
        Height = Y_Adjusted + space;
    }
    
    /// <summary>
    /// Puts the second blurb at the bottom, then five contributor sections above it. Unlike the
    /// other routines, later sections here are spaced by space alone (0.2) instead of 0.4.
    /// </summary>
    protected void DrawEECredits04()
    {
        float space = 0.2f;
        
        desc.Text = TextManager.getTextManager().GetText("CodexCredit_EE_Blurb2");
        desc.transform.localPosition = new Vector3(0, space, -0.1f);
        
        heading = TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor17");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor17"));
        portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Contributor17", new Vector4(0,0,128,128), portSize, portSize);
        // The first section's base clears the blurb: space below it, the blurb's height, then
        // space above. With space 0.2 and a 1.5-tall blurb, the base is 1.9.
        Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0, space+desc.Height+space, -0.1f));
        
        List<string> s_Head = new List<string>();
        List<string> s_Body = new List<string>();
        List<SpriteBase> s_Port = new List<SpriteBase>();
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor18"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor18"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Enemy/Vampire", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor19"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor19"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Human/Berserker", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor20"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor20"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Orc/Tinker", new Vector4(0,0,128,128), portSize, portSize));
        
        s_Head.Add(TextManager.getTextManager().GetText("CodexCreditName_EE_Contributor21"));
        s_Body.Add(TextManager.getTextManager().GetText("CodexCreditPosition_EE_Contributor21"));
        s_Port.Add(SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Human/Fighter", new Vector4(0,0,128,128), portSize, portSize));
        
        for(int i=0; i<s_Head.Count; i++)
        {
            heading = s_Head[i];
            body = new List<string>();
            body.Add(s_Body[i]);
            portrait = s_Port[i];
            
            Y_Adjusted = StringSection(heading, body, portrait, new Vector3(0,Y_Adjusted+space,-0.1f));
        }
        
        Height = Y_Adjusted + space;
    }
    
    /// <summary>
    /// Draws one text-only section that lists 25 thank-you lines under a blurb heading, then a
    /// title above it.
    /// </summary>
    protected void DrawThanks01()
    {
        float space = 0.2f;
        heading = TextManager.getTextManager().GetText("CodexCreditThank_Blurb");
        body = new List<string>();
        
        //Entries run from 01 to 25, added a newline to start
        body.Add("");
        // i runs from 1 to 25. One-digit numbers get a leading 0 and the key adds another 0, so i
        // = 7 reads CodexCreditThank_007 and i = 12 reads CodexCreditThank_012.
        for(int i=1; i<26; i++ )
        {
            string entNum = i.ToString();
            if(entNum.Length < 2)
            {	//Prefix with a 0 for codex file format
                entNum = "0"+entNum;
            }
            body.Add(TextManager.getTextManager().GetText("CodexCreditThank_0"+entNum));
        };
        
        // Passes no portrait and an x offset of 2.5, which shifts the text right. Without a
        // portrait the text width ignores that offset and stays at Width - 0.25.
        Y_Adjusted = StringSection(heading, body, null, new Vector3(0,space+0.01f,-0.1f), 2.5f);
        
        title = TextMeshBase.CreateNew("fonts/PortCred_28");
        title.DefaultColor = new Color(0.24f,0.12f,0.00f);
        title.Text = TextManager.getTextManager().GetText("CodexCreditThank_General");
        AddChild(title);
        // The title goes 1.0 above the section, plus its own height and space.
        title.transform.localPosition = new Vector3(0, Y_Adjusted + title.Height + space + 1.0f, -0.1f);
        
        Height = title.transform.localPosition.y + space;
    }
    
    /// <summary>
    /// Optionally draws a soundtrack ribbon at the bottom, then stacks the music, sound, art and
    /// code-design sections above it, with a title on top.
    /// </summary>
    protected void DrawSOLRIVANCredits()
    {
        //Variables for adjusting layout
        float space = 0.2f;
        
        PaperTextButton pressB = null;
        
        // The ribbon is built only when the Steam interface exists and reports itself available.
        // Otherwise pressB stays null and the first section starts lower.
        if(Steamworks.SteamInterface != null && Steamworks.SteamInterface.IsAvailable)
        {
            //Press B ribbon
            pressB = PaperTextButton.CreateNew(9.0f, 2.0f, TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_SoundTrack"), 2);
            AddChild(pressB);
            Vector4 tmp = new Vector4(175.0f, 603.0f, 263.0f,653.0f);
            // Sprite size is the atlas rectangle's pixel extent divided by 30, so 88 by 50 pixels
            // gives about 2.93 by 1.67 units.
            SpriteBase spr = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", tmp, (263-175)/30.0f, (653-603)/30.0f);
            pressB.AddChild(spr);
            
            // Pins this sprite to the ribbon's top-right corner, slightly past its edge. It is
            // computed from the ribbon and sprite sizes, so it follows any ribbon size.
            spr.transform.localPosition = new Vector3(pressB.Width-spr.Width+0.2f, pressB.Height-spr.Height+0.475f, -0.01f);
            
            //Fold
            tmp = new Vector4(76.0f, 603.0f, 172.0f, 628.0f);
            spr = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", tmp, (172-76)/30.0f, (628-603)/30.0f);
            pressB.AddChild(spr);
            
            // The fold piece, 96 by 25 pixels or 3.2 by about 0.83 units, hangs just below the
            // ribbon's left end.
            spr.transform.localPosition = new Vector3(0.2f, -0.275f, -0.01f);
            
            pressB.transform.localPosition = new Vector3(0, space, -0.1f);
            // Releasing the mouse on the ribbon triggers FindSoundTrackEvent, which is registered
            // by type.
            pressB.AddEvent(MouseEventType.mouseRelease, typeof(FindSoundTrackEvent));
        }
        
        //Music
        heading = TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_Music");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Composer01"));
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Composer02"));
        
        // When the ribbon exists, the first section starts above it with space on both sides.
        if(pressB != null)
        {
            Y_Adjusted = StringSection(heading, body, null, new Vector3(0,space+pressB.Height+space,-0.1f));
        }
        else
        {
            Y_Adjusted = StringSection(heading, body, null, new Vector3(0,space,-0.1f));
        }
        
        heading = TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_Sound");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_SoundDesigner01"));
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_SoundDesigner02"));
        // Each later section starts 0.4 above the previous returned y.
        Y_Adjusted = StringSection(heading, body, null, new Vector3(0,Y_Adjusted+space+0.2f,-0.1f));
        
        heading = TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_Art");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Artist01"));
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Artist02"));
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Artist03"));
        Y_Adjusted = StringSection(heading, body, null, new Vector3(0, Y_Adjusted+space+0.2f, -0.1f));
        
        heading = TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_CodeDesign");
        body = new List<string>();
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Developer01"));
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Developer02"));
        body.Add(TextManager.getTextManager().GetText("CodexCreditName_Developer03"));
        Y_Adjusted = StringSection(heading, body, null, new Vector3(0, Y_Adjusted+space+0.2f, -0.1f));
        
        title = TextMeshBase.CreateNew("fonts/PortCred_28");
        title.DefaultColor = new Color(0.24f,0.12f,0.00f);
        
        title.Text = TextManager.getTextManager().GetText("CodexCreditSOLRIVAN_Title");
        AddChild(title);
        // The title uses a 0.5 gap here, rather than the 1.0 used above the blurbs.
        title.transform.localPosition = new Vector3(0, Y_Adjusted + title.Height + space + 0.5f, -0.1f);
        
        Height = title.transform.localPosition.y + space;
    }

    
    /// <summary>
    /// Overload with no horizontal text offset.
    /// </summary>
    protected float StringSection(string _heading, List<string> _entries, SpriteBase _portrait, Vector3 _localPos)
    {
        return StringSection(_heading,  _entries,  _portrait,  _localPos, 0);
    }

    /// <summary>
    /// Builds one section: an atlas title bar, white heading text over it, the entries as one
    /// newline-joined text block, and optionally a portrait in a frame. Every piece is added as a
    /// child of the panel. It returns the heading's y, which callers use as the base of the next
    /// section, so sections stack upward.
    /// </summary>
    protected float StringSection(string _heading, List<string> _entries, SpriteBase _portrait, Vector3 _localPos, float _xPos)
    {
        //Variables for adjusting layout
        float space = 0.2f;
        
        Vector4 tmp = new Vector4(2,451,292,496);	//Title bar
        // The title bar is 290 by 45 atlas pixels, which the divisions by 30 turn into about 9.67
        // by 1.5 units.
        SpriteBase titleBg = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", tmp, (292-2)/30.0f, (496-451)/30.0f);
        AddChild(titleBg);
        
        // The locals title and desc hide the panel fields of the same names, so the panel's own
        // title and desc are untouched here.
        TextMeshBase title = TextMeshBase.CreateNew("fonts/PortCred_20");
        title.DefaultColor = Color.white;
        title.Text = _heading;
        title.Width = Width;
        AddChild(title);
        
        TextMeshBase desc  = TextMeshBase.CreateNew("fonts/Arial 24");
        desc.DefaultColor = new Color(0.24f,0.12f,0.00f);
        // With a portrait, the text is narrowed by 2.25 plus the x offset, to keep clear of the
        // portrait at x + 7.2. Without one, only a 0.25 margin is kept and _xPos does not narrow
        // it.
        if(_portrait != null)
        {
            desc.Width = Width - 2.25f - _xPos;
        }
        else
        {
            desc.Width = Width - 0.25f;
        }
        
        // Each entry ends with a newline, the last one included, giving one entry per line.
        foreach(string item in _entries)
        {
            desc.Text = desc.Text + item + "\n";
        }
        AddChild(desc);
        
        // Height of the bar above the base: the text height plus the heading height, less 0.7 of
        // overlap.
        float totalHeight = desc.Height + title.Height - 0.7f;
        
        // The text is placed at the base y plus its own height and indented by 0.25 plus _xPos.
        // The title bar starts 0.3 left of the base x.
        desc.transform.localPosition = new Vector3(_localPos.x + 0.25f + _xPos, _localPos.y + desc.Height, _localPos.z-0.05f);
        titleBg.transform.localPosition = new Vector3(_localPos.x-0.3f, _localPos.y + totalHeight, _localPos.z);
        // Centres the heading vertically on the bar (bar y plus half the bar's height plus half
        // the heading's height), then lowers it by half a space.
        title.transform.localPosition = new Vector3(_localPos.x + space, titleBg.transform.localPosition.y+(titleBg.Height/2) + (title.Height/2) - (space/2), _localPos.z-0.05f);
        
        if(_portrait != null)
        {
            AddChild(_portrait);
            // The portrait sits at x + 7.2, one unit below the bar's y.
            _portrait.transform.localPosition = new Vector3(_localPos.x+7.2f, titleBg.transform.localPosition.y-1.0f, _localPos.z-0.1f);
            
            //Background for portrait
            tmp = new Vector4(315,546,422,655);
            // The frame divides by 45 rather than 30, so 107 by 109 pixels gives about 2.38 by
            // 2.42 units.
            SpriteBase portBg = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", tmp, (422-315)/45.0f, (655-546)/45.0f);
            AddChild(portBg);
            // The frame is offset 0.2 down and 0.2 left of the portrait, and 0.01 further along z.
            portBg.transform.localPosition = _portrait.transform.localPosition + new Vector3(-0.2f, -0.2f, 0.01f);
        }
        
        desc.NormalisePosition();
        title.NormalisePosition();
        
        // The return value is read after NormalisePosition, so callers stack on the heading's
        // normalised position.
        return title.transform.localPosition.y;
    }
    
    //####################################
    //      Events that need specific
    //         notification actions
    //####################################
    
    public override void RefreshPanel()
    {
        // Only the panel's own desc is normalised here; the section texts were normalised when
        // StringSection built them.
        base.RefreshPanel ();
        desc.NormalisePosition();
    }
    
    /// <summary>
    /// Removes the entry from the InfoCarrier list of new codex entries when it is present. An
    /// absent entry is left alone, and this panel draws nothing for it.
    /// </summary>
    public override void MarkAsRead(string _codexString)
    {
        if(InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
        }
    }
    #pragma warning restore 0414
}
