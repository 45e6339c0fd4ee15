/*
 * Builds one player-class entry for the codex as an upward stack. Flavour text sits at the bottom,
 * with one banner per trait above it, then a portrait beside the class building, a three-slot
 * challenge column, and the class name on top. CreateNew sets the class and width before
 * PopulatePanel reads them, then calls RefreshPanel. Trait effects are instantiated only to read
 * their codex texts and icons. Class quests are checked against the available QuestManager's
 * current and completed lists to choose each challenge icon and tooltip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexClassPanel : CodexBasePanel
{
    protected TextMeshBase name;

    protected TextMeshBase desc;

    protected TextMeshBase buidingName;

    protected SpriteBase portrait;

    protected SpriteBase portraitBG;

    protected SpriteBase buildingPortrait;

    protected SpriteBase buildingPortraitBG;

    protected SpriteBase challengeBG;

    protected PlayerClass myClass;

    protected float myHeight;

    protected float myWidth;

    public static CodexClassPanel CreateNew(PlayerClass _class, float _width)
    {
        CodexClassPanel codexClassPanel = (new GameObject()).AddComponent(typeof(CodexClassPanel)) as CodexClassPanel;
        codexClassPanel.myClass = _class;
        codexClassPanel.Width = _width;
        codexClassPanel.PopulatePanel();
        codexClassPanel.RefreshPanel();
        return codexClassPanel;
    }

    protected override void PopulatePanel()
    {
        float single = 0.2f;
        this.desc = TextMeshBase.CreateNew("fonts/Arial 24");
        this.desc.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.desc.Width = this.Width;
        this.desc.Text = this.myClass.FlavourText;
        base.AddChild(this.desc);
        this.desc.transform.localPosition = new Vector3(0f, single + this.desc.Height, -0.1f);
        // Tracks the top of the last placed block; each trait starts from it, and the portrait
        // finally sits above it.
        float single1 = this.desc.transform.localPosition.y;
        // Runs in reverse so that, building upward, trait 0 ends up highest, just under the
        // portrait.
        for (int i = this.myClass.Traits.Count - 1; i >= 0; i--)
        {
            // Built with the codex effect manager only to supply descriptions and an icon for this
            // panel.
            AppliedEffect appliedEffect = (AppliedEffect)InstanceBuilder.Build(this.myClass.Traits[i], new object[] { CodexMainPanel.effectManager });
            TextMeshBase width = TextMeshBase.CreateNew("fonts/Arial 24");
            width.DefaultColor = new Color(0.24f, 0.12f, 0f);
            width.Width = this.Width - single;
            width.Text = appliedEffect.CodexDescription;
            base.AddChild(width);
            // Indented and narrowed by 0.2, with a 0.4 gap above the previous banner.
            width.transform.localPosition = new Vector3(single, single1 + single + single + width.Height, -0.1f);
            SpriteBase sprite = appliedEffect.GetSprite(false);
            base.AddChild(sprite);
            sprite.transform.localPosition = new Vector3(0f, width.transform.localPosition.y + single, -0.1f);
            TextMeshBase textMeshBase = TextMeshBase.CreateNew("fonts/PortCred_20");
            textMeshBase.Text = appliedEffect.CodexShortDescription;
            base.AddChild(textMeshBase);
            textMeshBase.transform.localPosition = new Vector3(sprite.Width + single + 0.01f, sprite.transform.localPosition.y + sprite.Height, -0.1f);
            // Picks the i-th 42-pixel row of a strip with rows 44 pixels apart; i = 2 gives rows
            // 89 to 131, so each trait position gets its own banner.
            Vector4 vector4 = new Vector4(268f, 1 + i * 44, 557f, 43 + i * 44);
            SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", vector4, 9.633333f, 1.4333333f);
            base.AddChild(spriteBase);
            spriteBase.transform.localPosition = sprite.transform.localPosition + new Vector3(-0.3f, -0.55f, 0.01f);
            // The banner's top becomes the base for the next trait.
            single1 = spriteBase.transform.localPosition.y + spriteBase.Height;
        }
        string str = string.Concat("textures/Portraits/Human", this.UseFem(), "/", this.myClass.PortraitName);
        // These four classes read from the Monster folder instead, with no Fem variant.
        if (this.myClass.GetType() == typeof(ClassGorgon) || this.myClass.GetType() == typeof(ClassHalfDragon) || this.myClass.GetType() == typeof(ClassVampire) || this.myClass.GetType() == typeof(ClassGoatMan))
        {
            str = string.Concat("textures/Portraits/Monster/", this.myClass.PortraitName);
        }
        this.portrait = SpriteLoader.GetSpriteLoader().CreateSprite(str, new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        base.AddChild(this.portrait);
        this.portrait.transform.localPosition = new Vector3(0f, single1 + single + single, -0.1f);
        this.portraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(315f, 546f, 422f, 655f), 3.5666666f, 3.6333334f);
        base.AddChild(this.portraitBG);
        this.portraitBG.transform.localPosition = this.portrait.transform.localPosition + new Vector3(-0.3f, -0.3f, -0.01f);
        this.buildingPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.myClass.BuildingSpriteNum, 4.4f, 2.1666667f);
        base.AddChild(this.buildingPortrait);
        this.buildingPortrait.transform.localPosition = new Vector3(this.portrait.transform.localPosition.x + this.portrait.Width + single * 2f, this.portrait.transform.localPosition.y - single, -0.1f);
        this.buildingPortraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(425f, 481f, 563f, 550f), 4.6f, 2.3f);
        base.AddChild(this.buildingPortraitBG);
        this.buildingPortraitBG.transform.localPosition = this.buildingPortrait.transform.localPosition + new Vector3(-0.2f, -0.1f, 0.01f);
        this.challengeBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(612f, 295f, 649f, 400f), 1.2333333f, 3.5f);
        base.AddChild(this.challengeBG);
        this.challengeBG.transform.localPosition = new Vector3(this.buildingPortrait.transform.localPosition.x + this.buildingPortrait.Width, this.buildingPortrait.transform.localPosition.y - single, -0.1f);
        QuestManager questManager;
        // Falls back to the KingdomManager's quest manager when the GameManager has none.
        if (GameManager.questManager != null)
        {
            questManager = GameManager.questManager;
        }
        else
        {
            questManager = KingdomManager.questManager;
        }
        // Placeholders only: when the class has quests, every slot's text is overwritten below,
        // and without quests no buttons are made.
        string[] text = new string[] { TextManager.getTextManager().GetText("ClassChallenge_Unavailable"), TextManager.getTextManager().GetText("ClassChallenge_Unavailable"), TextManager.getTextManager().GetText("ClassChallenge_Unavailable") };
        Type[] classQuests = questManager.GetClassQuests(this.myClass.GetType());
        QuestBase[] questBaseArray = new QuestBase[3];
        // Per-slot icon offsets. A current quest subtracts 4 and a completed one another 4, so
        // slot 1 goes 12 → 8 → 4 when its quest is both current and complete.
        int[] num = new int[] { 12, 13, 14 };
        bool[] flag = new bool[] { false, false, false };
        // Once any types are returned, slots 0 to 2 are indexed directly, so GetClassQuests must
        // then return at least three types in slot order.
        if (classQuests.Length > 0)
        {
            foreach (QuestBase currentQuest in questManager.CurrentQuests)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (currentQuest.GetType() == classQuests[j])
                    {
                        num[j] = num[j] - 4;
                        questBaseArray[j] = currentQuest;
                        text[j] = string.Concat(currentQuest.Description, "\n", TextManager.getTextManager().GetText("ClassChallenge_ClickToPlay"));
                    }
                }
            }
            for (int k = 0; k < 3; k++)
            {
                if (questBaseArray[k] == null)
                {
                    // Slots with no live quest get a fresh instance just to show its hint.
                    questBaseArray[k] = (QuestBase)InstanceBuilder.Build(classQuests[k]);
                    text[k] = string.Concat(TextManager.getTextManager().GetText("ClassChallenge_Unavailable"), "\n", questBaseArray[k].Hint);
                }
                if (questManager.CompleteQuests.Contains(classQuests[k]))
                {
                    num[k] = num[k] - 4;
                    flag[k] = true;
                    // questBaseArray[k] may be the object taken from CurrentQuests, so clearing
                    // its reward, item and completion events affects that live quest as well.
                    questBaseArray[k].Reward = 0;
                    questBaseArray[k].RewardItem = null;
                    questBaseArray[k].ClearCompletionEvents();
                    text[k] = string.Concat(questBaseArray[k].Description, "\n", TextManager.getTextManager().GetText("ClassChallenge_Complete"));
                }
            }
            ButtonBase[] buttonBaseArray = new ButtonBase[3];
            for (int l = 0; l < 3; l++)
            {
                SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(63499, 0.6666667f, 0.6666667f);
                // 63488 has no low bits set, so OR-ing num (at most 14) adds it; for example, an
                // untouched slot 3 gives 63502.
                SpriteBase spriteBase1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(63488 | num[l], 1f, 1f);
                buttonBaseArray[l] = ButtonBase.CreateNew(0.6666667f, 0.6666667f, spriteFromNumber, null, null);
                buttonBaseArray[l].AddChild(spriteBase1);
                spriteBase1.transform.localPosition = new Vector3(0f, 0f, -0.005f);
                if (flag[l])
                {
                    // Completed slots get a full-size overlay with the background's sprite number,
                    // offset slightly up and right.
                    SpriteBase spriteBase2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(63499, 1f, 1f);
                    buttonBaseArray[l].AddChild(spriteBase2);
                    spriteBase2.transform.localPosition = new Vector3(0.11111112f, 0.11111112f, -0.01f);
                }
                base.AddChild(buttonBaseArray[l]);
                buttonBaseArray[l].Visible = true;
                // Hides the button's own background sprite after the button is made visible,
                // leaving the icon and any overlay.
                spriteFromNumber.Visible = false;
                ButtonBase buttonBase = buttonBaseArray[l];
                // The tooltip is the slot title (ClassChallenge_1 to _3), then the status text
                // chosen above.
                object[] toolTipParts = new object[] { TextManager.getTextManager().GetText(string.Concat("ClassChallenge_", (l + 1).ToString())), "\n", text[l] };
                buttonBase.ToolTip = string.Concat(toolTipParts);
            }
            // The first button is centred in the challenge column with its top 1 unit below the
            // column top; the next two each sit 0.1 below the one before.
            buttonBaseArray[0].transform.localPosition = new Vector3(this.challengeBG.transform.localPosition.x + this.challengeBG.Width / 2f - buttonBaseArray[0].Width / 2f, this.challengeBG.transform.localPosition.y + this.challengeBG.Height - 1f - buttonBaseArray[0].Height, -0.2f);
            buttonBaseArray[1].transform.localPosition = new Vector3(buttonBaseArray[0].transform.localPosition.x, buttonBaseArray[0].transform.localPosition.y - buttonBaseArray[1].Height - 0.1f, -0.2f);
            buttonBaseArray[2].transform.localPosition = new Vector3(buttonBaseArray[1].transform.localPosition.x, buttonBaseArray[1].transform.localPosition.y - buttonBaseArray[2].Height - 0.1f, -0.2f);
        }
        this.name = TextMeshBase.CreateNew("fonts/PortCred_28");
        this.name.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.name.Text = this.myClass.Name;
        base.AddChild(this.name);
        // Centred over the building portrait and 0.2 above the portrait's top, which makes it the
        // highest element and so sets Height.
        this.name.transform.localPosition = new Vector3(this.buildingPortrait.transform.localPosition.x + this.buildingPortrait.Width / 2f - this.name.Width / 2f, this.portrait.transform.localPosition.y + this.portrait.Height + single, -0.1f);
        this.Height = this.name.transform.localPosition.y + single;
        this.ClearBackground();
    }

    /// <summary>
    /// Needs portrait from PopulatePanel. Only keys still in CodexEntriesNew get the marker, and
    /// removing the key keeps it from being added twice.
    /// </summary>
    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
            DDGameObject _newSymbol = CodexBasePanel.GetNewSymbol();
            this.portrait.AddChild(_newSymbol);
            _newSymbol.transform.localPosition = new Vector3(-0.2f, this.portrait.Height + 0.2f, -0.1f);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        this.name.NormalisePosition();
        this.desc.NormalisePosition();
    }

    private string UseFem()
    {
        // The integer Random.Range excludes 100, so only 51 to 99 qualify, a 49 in 100 chance of
        // the HumanFem folder, drawn anew for each panel.
        if (UnityEngine.Random.Range(0, 100) > 50)
        {
            return "Fem";
        }
        return string.Empty;
    }
}
