/// <summary>
/// Shows the codex entries listed in InfoCarrier as a two-page book, with a column of category
/// tabs, page-turn buttons and a close button. CreateNew builds the widgets through PopulatePanel.
/// There, SetupMappings groups the entry keys by the text before their first '|' into entryLists
/// and fills the tab name, icon and order tables. RefreshPanel then draws the spread for
/// currentCategory and currentOffset. It measures entries not yet in the static entryData cache
/// through GetCodexPanel, fits the entries onto two pages, and rewires the page buttons and tabs
/// with the category and offset they lead to. SetPage and SeekItem change the position and refresh;
/// Destroy queues a kingdom save when no player exists.
/// </summary>
public class CodexMainPanel : InfoPanelBase {
    /// <summary>
    /// Height and display name for each entry key. GetCodexPanel writes a record whenever it builds
    /// a panel with a positive height, and RefreshPanel reads the heights to fit entries onto
    /// pages. The field is static, so every panel shares it, and SetupMappings replaces it with an
    /// empty dictionary each time a panel is populated.
    /// </summary>
    protected static System.Collections.Generic.Dictionary<string, CodexEntryStruct> entryData;
    /// <summary>
    /// Constructor argument for the effect entries that GetCodexPanel builds in its two effect
    /// categories. SetupMappings replaces it whenever a panel is populated.
    /// </summary>
    public static EffectManager effectManager;
    /// <summary>
    /// Maps a god type to the text keys listed on its likes page. GetCodexPanel looks it up by type
    /// for good_main keys, so every god type named by such a key needs an entry here, or the
    /// dictionary lookup throws KeyNotFoundException.
    /// </summary>
    protected static System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.List<string>> godGoodStrings;
    /// <summary>
    /// Same as godGoodStrings, but for the dislikes page built from bad_main keys.
    /// </summary>
    protected static System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.List<string>> godBadStrings;
    /// <summary>
    /// Containers for the two facing pages. RefreshPanel destroys and recreates both on every call,
    /// so each refresh lays its entries onto fresh pages.
    /// </summary>
    protected DDGameObject leftPage;
    protected DDGameObject rightPage;
    protected ButtonBase pageMinus;
    protected ButtonBase pagePlus;
    protected ButtonBase closeButton;
    protected TextMeshBase headerLeftPage;
    protected TextMeshBase headerRightPage;
    protected SpriteBase headerLeftSprite1;
    protected SpriteBase headerRightSprite1;
    protected SpriteBase headerLeftSprite2;
    protected SpriteBase headerRightSprite2;
    /// <summary>
    /// Per-category tab widgets. All are keyed by the categories in categoryOrder and filled
    /// together in PopulatePanel. RefreshPanel indexes every table for every category in that
    /// order, so a category added to categoryOrder also needs an icon number and a name.
    /// </summary>
    protected System.Collections.Generic.Dictionary<CodexCategoryEnum, ButtonBase> categoryButtons;
    protected System.Collections.Generic.Dictionary<CodexCategoryEnum, int> categoryButtonSpriteNums;
    protected System.Collections.Generic.Dictionary<CodexCategoryEnum, TextMeshBase> categoryButtonText;
    protected System.Collections.Generic.Dictionary<CodexCategoryEnum, DDGameObject> categoryButtonsNew;
    /// <summary>
    /// Raw names from SetupMappings. The text before the first '{' serves as the tooltip and page
    /// header. The text from '{' on is a format pattern whose {0} RefreshPanel fills with the
    /// category's entry count.
    /// </summary>
    protected System.Collections.Generic.Dictionary<CodexCategoryEnum, string> categoryButtonsNames;
    /// <summary>
    /// Fixed tab order from top to bottom. GetNextCategory also uses it to decide which category
    /// the page buttons move to, wrapping at both ends.
    /// </summary>
    protected System.Collections.Generic.List<CodexCategoryEnum> categoryOrder;
    /// <summary>
    /// Entry keys per category, grouped by SetupMappings and re-sorted with CodexComparer after new
    /// measurements. A category has a list here only if at least one key belongs to it. That
    /// presence is what enables its tab and lets page navigation stop on it.
    /// </summary>
    protected System.Collections.Generic.Dictionary<CodexCategoryEnum, System.Collections.Generic.List<string>> entryLists;
    protected GhostButton blocker;
    protected GhostButton clicker;
    /// <summary>
    /// Category of the spread being shown. If it has no entry list, RefreshPanel advances it to the
    /// next category that has one.
    /// </summary>
    public CodexCategoryEnum currentCategory;
    /// <summary>
    /// Index, in the current category's list, of an entry that must appear on the shown spread.
    /// Layout always starts from the spread's own first entry, so any index inside the same spread
    /// gives the same view.
    /// </summary>
    public int currentOffset;
    /// <summary>
    /// Full key of an entry to jump to on the next refresh. Empty means no jump, and RefreshPanel
    /// clears it once it has been turned into currentOffset.
    /// </summary>
    public string seekEntry;

    /// <summary>
    /// Returns the shared static dictionary itself, so readers see later records that GetCodexPanel
    /// adds or replaces.
    /// </summary>
    public static System.Collections.Generic.Dictionary<string, CodexEntryStruct> EntryData {
        get {
            return entryData;
        }
    }

    protected override void SetupDDGameObject() {
        base.SetupDDGameObject();
        // Set after the base setup so that it overrides whatever value the base assigns.
        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Builds the panel on a new game object. Category and offset are set before PopulatePanel, so
    /// the first RefreshPanel opens the contents category at offset 0, or the next category with
    /// entries if contents has none. The panel is registered as a popup through a queued event only
    /// after it has been drawn.
    /// </summary>
    public static CodexMainPanel CreateNew() {
        UnityEngine.GameObject gameObject = new UnityEngine.GameObject();
        CodexMainPanel panel = (CodexMainPanel)gameObject.AddComponent(typeof(CodexMainPanel));
        panel.currentCategory = CodexCategoryEnum.contents;
        panel.currentOffset = 0;
        panel.PopulatePanel();
        panel.RefreshPanel();
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
        return panel;
    }

    /// <summary>
    /// Builds every widget once. The dictionaries must exist before SetupMappings runs, because
    /// SetupMappings adds the tab names to categoryButtonsNames. SetupMappings must also run before
    /// the tab loop, which reads categoryOrder, the names and the icon numbers it fills.
    /// </summary>
    protected override void PopulatePanel() {
        SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(20f, 18f, 0);
        SetBackground(background);
        background.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -0.5f);
        base.transform.position = new UnityEngine.Vector3(13f - Width / 2f - 1f, 10f - Height / 2f + 0.5f, -1f);
        SpriteBase section1Sprite = SpriteLoader.GetSpriteLoader().CreateVerticalSprite("textures/CodexAtlas", 5.0666666f, 18.733334f, new UnityEngine.Vector4(1f, 1f, 153f, 103f), new UnityEngine.Vector4(1f, 105f, 153f, 255f), new UnityEngine.Vector4(1f, 258f, 153f, 359f), new UnityEngine.Vector2(80f, 74f));
        AddChild(section1Sprite);
        section1Sprite.transform.localPosition = new UnityEngine.Vector3(Width / 2f - section1Sprite.Width / 2f, -0.3f, -0.55f);
        SpriteBase section2Sprite = SpriteLoader.GetSpriteLoader().CreateVerticalSprite("textures/CodexAtlas", 1.8333334f, 18.766666f, new UnityEngine.Vector4(155f, 1f, 210f, 103f), new UnityEngine.Vector4(155f, 105f, 210f, 255f), new UnityEngine.Vector4(155f, 258f, 210f, 359f), new UnityEngine.Vector2(64f, 61f));
        AddChild(section2Sprite);
        section2Sprite.transform.localPosition = new UnityEngine.Vector3(-1f, -0.36666667f, -0.55f);
        SpriteBase section3Sprite = SpriteLoader.GetSpriteLoader().CreateVerticalSprite("textures/CodexAtlas", 1.8333334f, 18.766666f, new UnityEngine.Vector4(212f, 1f, 267f, 103f), new UnityEngine.Vector4(212f, 105f, 267f, 255f), new UnityEngine.Vector4(212f, 258f, 267f, 359f), new UnityEngine.Vector2(64f, 61f));
        AddChild(section3Sprite);
        section3Sprite.transform.localPosition = new UnityEngine.Vector3(Width - 1f, -0.36666667f, -0.55f);
        SpriteBase sprite1PagePlus = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55296, 4.766667f, 1.5f);
        SpriteBase sprite2PagePlus = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55297, 4.766667f, 1.5f);
        SpriteBase sprite3PagePlus = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55298, 4.766667f, 1.5f);
        // Both page buttons sit just below the panel's lower edge, one at each side. They get
        // their click events only in RefreshPanel, which clears and rewires them on every refresh
        // so they point at the neighbouring spreads.
        pageMinus = ButtonBase.CreateNew(4.766667f, 1.5f, sprite1PagePlus, sprite2PagePlus, sprite3PagePlus);
        AddChild(pageMinus);
        pageMinus.transform.localPosition = new UnityEngine.Vector3(-1f, -pageMinus.Height + 0.06666667f, -0.3f);
        SpriteBase sprite1PageMinus = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55299, 4.766667f, 1.5f);
        SpriteBase sprite2PageMinus = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55300, 4.766667f, 1.5f);
        SpriteBase sprite3PageMinus = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55301, 4.766667f, 1.5f);
        pagePlus = ButtonBase.CreateNew(4.766667f, 1.5f, sprite1PageMinus, sprite2PageMinus, sprite3PageMinus);
        AddChild(pagePlus);
        pagePlus.transform.localPosition = new UnityEngine.Vector3(Width - pagePlus.Width + 1f, -pagePlus.Height + 0.06666667f, -0.3f);
        SpriteBase sprite1Close = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55302, 4.766667f, 1.5f);
        SpriteBase sprite2Close = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55303, 4.766667f, 1.5f);
        SpriteBase sprite3Close = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(55304, 4.766667f, 1.5f);
        SpriteBase closeX = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(56330, 1f, 1f);
        closeButton = ButtonBase.CreateNew(4.766667f, 1.5f, sprite1Close, sprite2Close, sprite3Close);
        AddChild(closeButton);
        closeButton.transform.localPosition = new UnityEngine.Vector3(Width - 1f, Height - 0.8f, -0.3f);
        // Releasing the close button queues a UIClosePanelEvent that carries this panel.
        closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new System.Object[] {
            this
        });
        // The X icon is a child of the close button, so it moves with the button.
        closeButton.AddChild(closeX);
        closeX.transform.localPosition = new UnityEngine.Vector3(2.4666667f, 0.1f, -0.3f);
        headerLeftPage = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(headerLeftPage);
        headerLeftPage.DefaultColor = new UnityEngine.Color(0.24f, 0.12f, 0f);
        headerLeftSprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(269f, 322f, 300f, 338f), 1.0333333f, 0.53333336f);
        AddChild(headerLeftSprite1);
        headerLeftSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(269f, 340f, 300f, 356f), 1.0333333f, 0.53333336f);
        AddChild(headerLeftSprite2);
        headerRightPage = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(headerRightPage);
        headerRightPage.DefaultColor = new UnityEngine.Color(0.24f, 0.12f, 0f);
        headerRightSprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(269f, 322f, 300f, 338f), 1.0333333f, 0.53333336f);
        AddChild(headerRightSprite1);
        headerRightSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(269f, 340f, 300f, 356f), 1.0333333f, 0.53333336f);
        AddChild(headerRightSprite2);
        // Created before SetupMappings, which adds to categoryButtonsNames; the other three are
        // filled by the tab loop below.
        categoryButtonsNames = new System.Collections.Generic.Dictionary<CodexCategoryEnum, string>();
        categoryButtons = new System.Collections.Generic.Dictionary<CodexCategoryEnum, ButtonBase>();
        categoryButtonText = new System.Collections.Generic.Dictionary<CodexCategoryEnum, TextMeshBase>();
        categoryButtonsNew = new System.Collections.Generic.Dictionary<CodexCategoryEnum, DDGameObject>();
        SetupMappings();
        UnityEngine.Font font = textManager.GetFont("fonts/Arial 24");
        string indexOne = string.Empty;
        string indexZero = string.Empty;
        float buttonOffset = 1f;
        int num2 = 0;
        ToggleButtonGroup group = new ToggleButtonGroup();
        // Builds one toggle tab per category in categoryOrder and splits each name at '{'. A name
        // such as "Name {0}" gives the tooltip "Name " and the label "{0}", which RefreshPanel
        // later formats with a count. A name with no space shows the System_Menu text and has no
        // tooltip. Credits shows its marker text.
        foreach (CodexCategoryEnum key in categoryOrder) {
            indexOne = categoryButtonsNames[key];
            indexZero = categoryButtonsNames[key];
            if (key == CodexCategoryEnum.credits) {
                indexOne = TextManager.getTextManager().GetText("Codex_Menu_Credits_Marker");
                indexZero = string.Empty;
            } else if (indexOne.IndexOf(" ") < 0) {
                indexOne = TextManager.getTextManager().GetText("System_Menu");
                indexZero = string.Empty;
            } else {
                // A name that contains a space must also contain '{'. Otherwise IndexOf returns -1
                // and Substring throws ArgumentOutOfRangeException.
                indexOne = indexOne.Substring(indexOne.IndexOf("{"), indexOne.Length - indexOne.IndexOf("{"));
                indexZero = indexZero.Substring(0, indexZero.IndexOf("{"));
            }
            SpriteBase sprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(651f, 168f, 771f, 214f), 4f, 1.5333333f);
            SpriteBase sprite2 = null;
            SpriteBase sprite3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(774f, 168f, 894f, 214f), 4f, 1.5333333f);
            SpriteBase sprite4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new UnityEngine.Vector4(898f, 168f, 1017f, 214f), 4f, 1.5333333f);
            // All tabs share one size, because the stacking below advances by a single button
            // height plus a gap.
            ToggleButton button = ToggleButton.CreateNew(4f, 1.5333333f, sprite1, sprite2, sprite3, sprite4);
            AddChild(button);
            button.ToolTip = indexZero;
            SpriteBase categoryIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(categoryButtonSpriteNums[key], 1f, 1f);
            button.AddChild(categoryIcon);
            categoryIcon.transform.localPosition = new UnityEngine.Vector3(button.Width - 3f, button.Height / 2f - categoryIcon.Height / 2f + 0.15f, -0.4f);
            TextMeshBase text = TextMeshBase.CreateNew("fonts/PortCred_16");
            text.DefaultColor = new UnityEngine.Color(1f, 0.84705883f, 0.41960785f);
            button.AddChild(text);
            text.Text = indexOne;
            text.LockVisibility = true;
            text.Visible = true;
            // Credits uses its own label offset, set just below, because its label comes from a
            // different text than the counted labels.
            text.transform.localPosition = new UnityEngine.Vector3(button.Width - 1.7f, button.Height / 2f + text.Height / 2f + 0.1f, -0.4f);
            if (key == CodexCategoryEnum.credits) {
                text.transform.localPosition = new UnityEngine.Vector3(button.Width - 1.9f, button.Height / 2f + text.Height / 2f + 0.1f, -0.4f);
            }
            categoryButtonText.Add(key, text);
            // The new-entry marker starts hidden. RefreshPanel hides every marker first and then
            // shows only those whose category holds an entry in InfoCarrier's new list.
            DDGameObject newSymbol = CodexBasePanel.GetNewSymbol();
            button.AddChild(newSymbol);
            newSymbol.transform.localPosition = new UnityEngine.Vector3(button.Width - newSymbol.Width, button.Height, -0.4f);
            newSymbol.LockVisibility = true;
            newSymbol.Visible = false;
            categoryButtonsNew.Add(key, newSymbol);
            // Tabs stack downward from the panel's top, just past its right edge. buttonOffset
            // starts at 1 and grows by the button height plus 0.2, so the first tab's y is Height
            // - 1.5333 - 1 and the second's is Height - 1.5333 - 2.7333.
            button.transform.localPosition = new UnityEngine.Vector3(Width - 0.4f, Height - button.Height - buttonOffset, -0.8f);
            buttonOffset += button.Height + 0.2f;
            categoryButtons.Add(key, button);
            // Every tab goes into one ToggleButtonGroup; RefreshPanel still sets ToggledOn for
            // each tab itself.
            group.AddButton(button);
            num2++;
            if (num2 >= 3) {
                num2 = 0;
            }
        }
        // Ghost button the size of the whole panel at its origin; it gets no event here.
        blocker = GhostButton.CreateNew(Width, Height);
        AddChild(blocker);
        blocker.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
        // A 30 by 30 ghost button placed at the world origin, 0.01 further along z than the
        // blocker. Releasing it closes the panel just as the close button does.
        clicker = GhostButton.CreateNew(30f, 30f);
        AddChild(clicker);
        clicker.transform.position = new UnityEngine.Vector3(0f, 0f, blocker.transform.position.z + 0.01f);
        clicker.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new System.Object[] {
            this
        });
    }

    /// <summary>
    /// Moves to the given category and entry index and redraws. The argument pair matches what
    /// RefreshPanel attaches to CodexSetPageEvent on the page buttons and tabs.
    /// </summary>
    public void SetPage(CodexCategoryEnum _category, int _pageNum) {
        currentCategory = _category;
        currentOffset = _pageNum;
        RefreshPanel();
    }

    /// <summary>
    /// Opens the spread holding the given full key. The key's category is read from its first '|'
    /// part, and nothing happens if that category has no entry list.
    /// </summary>
    public void SeekItem(string _codexEntry) {
        string[] entryParts = _codexEntry.Split(new char[] {
            '|'
        });
        // int.Parse throws FormatException unless the first part is numeric, so only keys that
        // start with the category number can be sought.
        CodexCategoryEnum key = (CodexCategoryEnum)int.Parse(entryParts[0]);
        if (entryLists.ContainsKey(key)) {
            currentCategory = key;
            seekEntry = _codexEntry;
            RefreshPanel();
        }
    }

    /// <summary>
    /// The arrow keys fire the page buttons' release events. They therefore follow whatever targets
    /// the last RefreshPanel attached, and the left arrow does nothing in the contents category,
    /// where pageMinus has no event.
    /// </summary>
    public override void Update() {
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.LeftArrow)) {
            pageMinus.FireEvent(MouseEventType.mouseRelease);
        }
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.RightArrow)) {
            pagePlus.FireEvent(MouseEventType.mouseRelease);
        }
    }

    /// <summary>
    /// Redraws the current spread. First it measures and sorts the category's entries. Next it
    /// walks the list to find the spread holding currentOffset and draws that spread. Then it
    /// points the page buttons at the neighbouring spreads, or at the neighbouring categories at
    /// either end. Finally it refreshes every tab's label, state and click target, and marks the
    /// tabs that hold new entries.
    /// </summary>
    public override void RefreshPanel() {
        base.RefreshPanel();
        // Throws away the previous pages so no entry panels from the last spread remain.
        if (leftPage != null) {
            leftPage.Destroy();
        }
        leftPage = DDGameObject.CreateNew(9f, 17f);
        AddChild(leftPage);
        leftPage.transform.localPosition = new UnityEngine.Vector3(0.5f, 0f, -0.6f);
        if (rightPage != null) {
            rightPage.Destroy();
        }
        rightPage = DDGameObject.CreateNew(9f, 17f);
        AddChild(rightPage);
        rightPage.transform.localPosition = new UnityEngine.Vector3(Width - rightPage.Width - 0.5f, 0f, -0.6f);
        float height = leftPage.Height;
        float usedHeight = 0f;
        // num3 is the number of pages per spread and pageIndex is the page being filled. num5 is
        // the first index of the previous spread, -1 while none exists. num6 is the first index of
        // the following spread, 1000 until one is found. num7 is the entry cursor and num8 the
        // first index of the spread being measured. flag turns on when the drawing pass begins.
        int num3 = 2;
        int pageIndex = 0;
        int num5 = -1;
        int num6 = 1000;
        int num7 = 0;
        int num8 = 0;
        bool flag = false;
        // Skips categories with no entries. Each skip resets the offset, because the old index has
        // no meaning in the new category.
        while (!entryLists.ContainsKey(currentCategory)) {
            currentCategory = GetNextCategory(currentCategory, 1);
            currentOffset = 0;
        }
        // The header is the name before its '{'. A name without '{' is used whole, because the
        // check requires a positive index.
        string indexZero = categoryButtonsNames[currentCategory];
        if (indexZero.IndexOf("{") > 0) {
            indexZero = indexZero.Substring(0, indexZero.IndexOf("{"));
        }
        headerLeftPage.Text = indexZero;
        // Centres each header above its page and places its two ornaments 0.1 to the left and
        // right of the text, vertically centred on it.
        headerLeftPage.transform.localPosition = leftPage.transform.localPosition + new UnityEngine.Vector3(leftPage.Width / 2f - headerLeftPage.Width / 2f, leftPage.Height + headerLeftPage.Height, -0.6f);
        headerLeftSprite1.transform.localPosition = new UnityEngine.Vector3(headerLeftPage.transform.localPosition.x - headerLeftSprite1.Width - 0.1f, headerLeftPage.transform.localPosition.y - headerLeftPage.Height / 2f - headerLeftSprite1.Height / 2f, -0.6f);
        headerLeftSprite2.transform.localPosition = new UnityEngine.Vector3(headerLeftPage.transform.localPosition.x + headerLeftPage.Width + 0.1f, headerLeftPage.transform.localPosition.y - headerLeftPage.Height / 2f - headerLeftSprite2.Height / 2f, -0.6f);
        headerRightPage.Text = indexZero;
        headerRightPage.transform.localPosition = rightPage.transform.localPosition + new UnityEngine.Vector3(rightPage.Width / 2f - headerRightPage.Width / 2f, rightPage.Height + headerRightPage.Height, -0.6f);
        headerRightSprite1.transform.localPosition = new UnityEngine.Vector3(headerRightPage.transform.localPosition.x - headerRightSprite1.Width - 0.1f, headerRightPage.transform.localPosition.y - headerRightPage.Height / 2f - headerRightSprite1.Height / 2f, -0.6f);
        headerRightSprite2.transform.localPosition = new UnityEngine.Vector3(headerRightPage.transform.localPosition.x + headerRightPage.Width + 0.1f, headerRightPage.transform.localPosition.y - headerRightPage.Height / 2f - headerRightSprite2.Height / 2f, -0.6f);
        bool measuredNew = false;
        System.Collections.Generic.List<string> unusableKeys = new System.Collections.Generic.List<string>();
        // Measures keys that have no record yet. GetCodexPanel stores each height in entryData,
        // and the panel it returns is destroyed at once. A null result means the key cannot be
        // shown, so it is collected for removal from this category's list.
        foreach (string entryKey in entryLists[currentCategory]) {
            if (!entryData.ContainsKey(entryKey)) {
                CodexBasePanel codexPanel = GetCodexPanel(entryKey, this);
                if (codexPanel != null) {
                    codexPanel.Destroy();
                    measuredNew = true;
                }
                else {
                    unusableKeys.Add(entryKey);
                }
            }
        }
        // Removal happens after the loop because changing a List<T> while a foreach runs over it
        // throws InvalidOperationException.
        foreach (string unusableKey in unusableKeys) {
            entryLists[currentCategory].Remove(unusableKey);
        }
        // Sorting runs only when something new was measured, so a refresh with only known keys
        // keeps the existing order.
        if (measuredNew) {
            CodexComparer comparer = new CodexComparer();
            if (entryLists.ContainsKey(currentCategory)) {
                entryLists[currentCategory].Sort(comparer);
            }
        }
        // Converts a pending seek into an offset before layout, so the spread holding that entry
        // is the one drawn.
        if (seekEntry != string.Empty) {
            // A seek entry that is not in the list gives IndexOf -1, so the first page is shown
            // instead.
            currentOffset = entryLists[currentCategory].IndexOf(seekEntry);
            if (currentOffset < 0) {
                currentOffset = 0;
            }
            seekEntry = string.Empty;
        }
        // Fits entries onto two pages per spread, first to measure and then to draw. Example with
        // five entries of height 10, page height 17 and offset 3: only one entry fits per page.
        // Entries 0 and 1 form the first spread and entries 2 and 3 the second. Placing entry 3
        // starts drawing from num8 = 2, which draws 2 on the left page and 3 on the right. Entry 4
        // overflows the spread, so num6 = 4 and num5 = 0 are the targets of the page buttons.
        while (num7 < entryLists[currentCategory].Count) {
            // An empty page always takes the next entry, even one taller than the page, so an
            // oversized entry cannot stall the loop.
            if (usedHeight == 0f || usedHeight + entryData[entryLists[currentCategory][num7]].height < height) {
                if (flag) {
                    // The drawing pass builds the entry's panel anew. GetCodexPanel also rewrites
                    // its entryData record with the height just built.
                    CodexBasePanel entryPanel = GetCodexPanel(entryLists[currentCategory][num7], this);
                    DDGameObject parent;
                    if (pageIndex == 0) {
                        parent = leftPage;
                    }
                    else {
                        parent = rightPage;
                    }
                    parent.AddChild(entryPanel);
                    // Stacks entries from the top of the page downward. With page height 17, the
                    // first entry of height 10 gets y = 17 - 0 - 10 = 7, and a second entry would
                    // go lower by the used height.
                    entryPanel.transform.localPosition = new UnityEngine.Vector3(0f, height - usedHeight - entryPanel.Height, -0.1f);
                    entryPanel.MarkAsRead(entryLists[currentCategory][num7]);
                }
                usedHeight += entryData[entryLists[currentCategory][num7]].height;
                num7++;
                // In the gods category, a following key containing the category number plus
                // "|main|" starts a god's section. Filling usedHeight to the page height makes the
                // next step turn the page, so each god's section begins on a new page.
                if (num7 < entryLists[currentCategory].Count && currentCategory == CodexCategoryEnum.gods && entryLists[currentCategory][num7].Contains((int)CodexCategoryEnum.gods + "|main|")) {
                    usedHeight = height;
                }
                // The entry at currentOffset has just been placed during measuring. The cursor
                // rewinds to the first entry of this spread and the same entries are laid out
                // again, this time drawn.
                if (num7 - 1 == currentOffset && !flag) {
                    flag = true;
                    pageIndex = 0;
                    num7 = num8;
                    usedHeight = 0f;
                }
            }
            else {
                // The entry does not fit, so the next page starts empty and the same entry is
                // tried again.
                pageIndex++;
                usedHeight = 0f;
            }
            // Both pages are full. While drawing, the cursor is the first entry of the following
            // spread, so the loop stops. While measuring, the finished spread's start becomes the
            // previous start and a new spread begins at the cursor.
            if (pageIndex >= num3) {
                if (flag) {
                    num6 = num7;
                    break;
                }
                num5 = num8;
                pageIndex = 0;
                num8 = num7;
                usedHeight = 0f;
            }
        }
        // With no earlier spread in this category, going back leads to the last entry of the
        // previous category with entries. That offset then opens its last spread.
        CodexCategoryEnum prevCategory = currentCategory;
        if (num5 < 0) {
            prevCategory = GetNextCategory(prevCategory, -1);
            while (!entryLists.ContainsKey(prevCategory)) {
                prevCategory = GetNextCategory(prevCategory, -1);
            }
            num5 = entryLists[prevCategory].Count - 1;
        }
        pageMinus.ClearAllEvents();
        // Contents gets no backward event, so paging back stops at the first category.
        if (currentCategory != CodexCategoryEnum.contents) {
            pageMinus.AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), new System.Object[] {
                this,
                prevCategory,
                num5
            });
        }
        CodexCategoryEnum nextCategory = currentCategory;
        // When the list ends before the shown spread is full, num6 is left at 1000 or reaches the
        // count, and going forward leads to offset 0 of the next category with entries. After
        // credits, that wraps to the start of categoryOrder.
        if (num6 >= entryLists[nextCategory].Count) {
            nextCategory = GetNextCategory(currentCategory, 1);
            while (!entryLists.ContainsKey(nextCategory)) {
                nextCategory = GetNextCategory(nextCategory, 1);
            }
            num6 = 0;
        }
        pagePlus.ClearAllEvents();
        pagePlus.AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), new System.Object[] {
            this,
            nextCategory,
            num6
        });
        // Resets every tab. The new-entry marker is hidden, the label pattern is chosen as in
        // PopulatePanel, the tab is toggled on only for the current category, and the tab is
        // enabled, then disabled again if its category has no entries.
        foreach (CodexCategoryEnum key in categoryOrder) {
            if (categoryButtonsNew[key] != null) {
                categoryButtonsNew[key].Visible = false;
            }
            string buttonLabel = categoryButtonsNames[key];
            if (key == CodexCategoryEnum.credits) {
                buttonLabel = TextManager.getTextManager().GetText("Codex_Menu_Credits");
            }
            else if (buttonLabel.IndexOf(" ") < 0) {
                buttonLabel = TextManager.getTextManager().GetText("System_Menu");
            }
            else {
                buttonLabel = buttonLabel.Substring(buttonLabel.IndexOf("{"), buttonLabel.Length - buttonLabel.IndexOf("{"));
            }
            // Formats with 0 first, so a category without a list still shows a count.
            categoryButtonText[key].Text = string.Format(buttonLabel, 0);
            ((ToggleButton)categoryButtons[key]).ToggledOn = false;
            if (currentCategory == key) {
                ((ToggleButton)categoryButtons[key]).ToggledOn = true;
            }
            categoryButtons[key].ButtonEnabled = true;
            categoryButtons[key].MouseOut();
            if (entryLists.ContainsKey(key)) {
                // For gods, only keys containing "|main|" count, one per god section. Keys such as
                // "|good_main|" do not match, because an underscore, not '|', precedes "main".
                if (key != CodexCategoryEnum.gods) {
                    categoryButtonText[key].Text = string.Format(buttonLabel, entryLists[key].Count);
                }
                else {
                    int mainEntryCount = 0;
                    foreach (string entry in entryLists[key]) {
                        if (entry.Contains("|main|")) {
                            mainEntryCount++;
                        }
                    }
                    categoryButtonText[key].Text = string.Format(buttonLabel, mainEntryCount);
                }
                // Clicking a tab with entries opens that category at offset 0, unless the
                // new-entry pass below replaces the event.
                categoryButtons[key].ClearAllEvents();
                categoryButtons[key].AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), new System.Object[] {
                    this,
                    key,
                    0
                });
            }
            else {
                categoryButtons[key].ButtonEnabled = false;
                categoryButtons[key].MouseOut();
            }
        }
        // Handles keys in InfoCarrier's new list. A key still present in CodexEntries whose
        // category has a list and a tab makes that tab seek the entry and shows its marker. A key
        // no longer in CodexEntries gets a removal event queued.
        foreach (string newEntry in InfoCarrier.GetInfoCarrier().CodexEntriesNew) {
            if (InfoCarrier.GetInfoCarrier().CodexEntries.Contains(newEntry)) {
                string[] entryParts = newEntry.Split(new char[] {
                    '|'
                });
                CodexCategoryEnum entryCategory = (CodexCategoryEnum)int.Parse(entryParts[0]);
                if (entryLists.ContainsKey(entryCategory) && categoryButtons.ContainsKey(entryCategory)) {
                    categoryButtons[entryCategory].ClearAllEvents();
                    // This replaces the tab's page event. If several new keys share a category,
                    // the last one handled decides which entry the tab seeks. God like and dislike
                    // keys are first mapped to their god's page key.
                    categoryButtons[entryCategory].AddEvent(MouseEventType.mouseRelease, typeof(CodexSeekItemEvent), new System.Object[] {
                        this,
                        GodLikesDislikesMask(newEntry)
                    });
                    categoryButtonsNew[entryCategory].Visible = true;
                }
            }
            else {
                EventManager.AddEvent(new CodexRemoveEntryEvent(newEntry));
            }
        }
        Visible = true;
    }

    /// <summary>
    /// Maps a god reaction key to the key of that god's likes or dislikes page, so seeking lands on
    /// the page that lists it. For example, "4|x|GodHappy_Binlor_01" gives "4|good_main|GodBinlor".
    /// The god name is the second '_' part of the third '|' part. Keys containing neither marker
    /// are returned unchanged.
    /// </summary>
    public static string GodLikesDislikesMask(string _entry) {
        if (_entry.Contains("GodHappy")) {
            string[] happyParts = _entry.Split(new char[] {
                '|'
            });
            string[] happyNameParts = happyParts[2].Split(new char[] {
                '_'
            });
            return happyParts[0] + "|good_main|God" + happyNameParts[1];
        }
        if (_entry.Contains("GodAngry")) {
            string[] angryParts = _entry.Split(new char[] {
                '|'
            });
            string[] angryNameParts = angryParts[2].Split(new char[] {
                '_'
            });
            return angryParts[0] + "|bad_main|God" + angryNameParts[1];
        }
        return _entry;
    }

    /// <summary>
    /// Steps through categoryOrder with wrap-around: one step back from the first category gives
    /// the last, and one step past the last gives the first. Any step that crosses an end lands on
    /// the far end rather than wrapping by the remainder.
    /// </summary>
    private CodexCategoryEnum GetNextCategory(CodexCategoryEnum _currentCategory, int _diff) {
        int index = categoryOrder.IndexOf(_currentCategory);
        if (index >= 0) {
            if (index + _diff < 0) {
                index = categoryOrder.Count - 1;
            }
            else if (index + _diff >= categoryOrder.Count) {
                index = 0;
            }
            else {
                index += _diff;
            }
        }
        return categoryOrder[index];
    }

    /// <summary>
    /// Rebuilds the god text tables, the entry lists, the static caches, the tab order, the icon
    /// numbers and the tab names. It runs on every PopulatePanel, so the static fields always
    /// reflect the panel built most recently.
    /// </summary>
    private void SetupMappings() {
        // Starts with no pending seek, so the first RefreshPanel does not seek.
        seekEntry = string.Empty;
        godGoodStrings = new System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.List<string>>();
        godBadStrings = new System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.List<string>>();
        // Each god type gets a likes list and a dislikes list, both used when GetCodexPanel builds
        // that god's good_main and bad_main pages.
        System.Type godType = typeof(GodGlowingGuardian);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_01");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_04");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_05");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_06");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_07");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_08");
        godGoodStrings[godType].Add("GodHappy_GlowingGuardian_09");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_02");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_03");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_04");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_05");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_06");
        godBadStrings[godType].Add("GodAngry_GlowingGuardian_07");
        godType = typeof(GodBinlor);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_Binlor_01");
        godGoodStrings[godType].Add("GodHappy_Binlor_02");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_Binlor_01");
        godBadStrings[godType].Add("GodAngry_Binlor_02");
        godType = typeof(GodEarthmother);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_Earthmother_01");
        godGoodStrings[godType].Add("GodHappy_Earthmother_02");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_Earthmother_01");
        godBadStrings[godType].Add("GodAngry_Earthmother_03");
        godType = typeof(GodTikkiTooki);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_01");
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_02");
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_03");
        godGoodStrings[godType].Add("GodHappy_TikkiTooki_04");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_TikkiTooki_01");
        godBadStrings[godType].Add("GodAngry_TikkiTooki_02");
        godType = typeof(GodMysteraAnnur);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_MysteraAnnur_02");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_MysteraAnnur_02");
        godBadStrings[godType].Add("GodAngry_MysteraAnnur_03");
        godType = typeof(GodTaurog);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_Taurog_01");
        godGoodStrings[godType].Add("GodHappy_Taurog_02");
        godGoodStrings[godType].Add("GodHappy_Taurog_03");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_Taurog_01");
        godType = typeof(GodJehoraJeheyu);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_JehoraJeheyu");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_JehoraJeheyu");
        godType = typeof(GodDracul);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godGoodStrings[godType].Add("GodHappy_Dracul_01");
        godGoodStrings[godType].Add("GodHappy_Dracul_02");
        godGoodStrings[godType].Add("GodHappy_Dracul_03");
        godGoodStrings[godType].Add("GodHappy_Dracul_04");
        godGoodStrings[godType].Add("GodHappy_Dracul_05");
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings[godType].Add("GodAngry_Dracul_01");
        godBadStrings[godType].Add("GodAngry_Dracul_02");
        godBadStrings[godType].Add("GodAngry_Dracul_03");
        // GodPactmaker gets empty lists, so the type lookup for its pages still succeeds.
        godType = typeof(GodPactmaker);
        godGoodStrings.Add(godType, new System.Collections.Generic.List<string>());
        godBadStrings.Add(godType, new System.Collections.Generic.List<string>());
        // Fresh caches mean every entry is measured again on this panel's first refresh.
        entryLists = new System.Collections.Generic.Dictionary<CodexCategoryEnum, System.Collections.Generic.List<string>>();
        entryData = new System.Collections.Generic.Dictionary<string, CodexEntryStruct>();
        effectManager = new EffectManager(Affects.None);
        // Groups every stored codex key by the part before its first '|', keeping the order of
        // InfoCarrier.
        foreach (string entry in InfoCarrier.GetInfoCarrier().CodexEntries) {
            if (entry.IndexOf('|') >= 0) {
                string[] entryParts = entry.Split(new char[] {
                    '|'
                });
                // Enum.Parse also accepts member names. GetCodexPanel and SeekItem read the same
                // part with int.Parse, however, so a key must start with the category's number to
                // be drawn or sought.
                CodexCategoryEnum entryCategory = (CodexCategoryEnum)System.Enum.Parse(typeof(CodexCategoryEnum), entryParts[0]);
                if (!entryLists.ContainsKey(entryCategory)) {
                    entryLists.Add(entryCategory, new System.Collections.Generic.List<string>());
                }
                entryLists[entryCategory].Add(entry);
            }
            else {
                // A key without '|' has no category, so it gets a removal event queued.
                EventManager.AddEvent(new CodexRemoveEntryEvent(entry));
            }
        }
        categoryOrder = new System.Collections.Generic.List<CodexCategoryEnum>();
        categoryOrder.Add(CodexCategoryEnum.contents);
        categoryOrder.Add(CodexCategoryEnum.races);
        categoryOrder.Add(CodexCategoryEnum.classes);
        categoryOrder.Add(CodexCategoryEnum.effects_player);
        categoryOrder.Add(CodexCategoryEnum.glyphs);
        categoryOrder.Add(CodexCategoryEnum.items);
        categoryOrder.Add(CodexCategoryEnum.bosses);
        categoryOrder.Add(CodexCategoryEnum.effects_enemy);
        categoryOrder.Add(CodexCategoryEnum.gods);
        categoryOrder.Add(CodexCategoryEnum.credits);
        // Every category in categoryOrder has an icon number here; the tab loop reads it by key.
        categoryButtonSpriteNums = new System.Collections.Generic.Dictionary<CodexCategoryEnum, int>();
        categoryButtonSpriteNums.Add(CodexCategoryEnum.contents, 56320);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.races, 56321);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.classes, 56322);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.glyphs, 56323);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.items, 56324);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.bosses, 56325);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.effects_player, 56326);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.effects_enemy, 56327);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.gods, 56328);
        categoryButtonSpriteNums.Add(CodexCategoryEnum.credits, 56329);
        // string.Format with "{0}" as its first argument keeps a literal {0} in the name for
        // RefreshPanel to fill with the count later. The number fills the text's {1}, so a text
        // such as "X {0}/{1}" becomes "X {0}/7".
        categoryButtonsNames.Add(CodexCategoryEnum.contents, textManager.GetText("Codex_Menu_Contents"));
        categoryButtonsNames.Add(CodexCategoryEnum.races, string.Format(textManager.GetText("Codex_Menu_Races"), "{0}", 7));
        // The classes number depends on InfoCarrier's SpecialEdition flag, as does the bosses
        // number below.
        if (InfoCarrier.GetInfoCarrier().SpecialEdition) {
            categoryButtonsNames.Add(CodexCategoryEnum.classes, string.Format(textManager.GetText("Codex_Menu_Classes"), "{0}", 19));
        }
        else {
            categoryButtonsNames.Add(CodexCategoryEnum.classes, string.Format(textManager.GetText("Codex_Menu_Classes"), "{0}", 18));
        }
        categoryButtonsNames.Add(CodexCategoryEnum.glyphs, string.Format(textManager.GetText("Codex_Menu_Glyphs"), "{0}", 13));
        categoryButtonsNames.Add(CodexCategoryEnum.items, string.Format(textManager.GetText("Codex_Menu_Items"), "{0}", 114));
        if (InfoCarrier.GetInfoCarrier().SpecialEdition) {
            categoryButtonsNames.Add(CodexCategoryEnum.bosses, string.Format(textManager.GetText("Codex_Menu_Bosses"), "{0}", 99));
        }
        else {
            categoryButtonsNames.Add(CodexCategoryEnum.bosses, string.Format(textManager.GetText("Codex_Menu_Bosses"), "{0}", 91));
        }
        categoryButtonsNames.Add(CodexCategoryEnum.effects_player, string.Format(textManager.GetText("Codex_Menu_PlayerStatuses"), "{0}", 55));
        categoryButtonsNames.Add(CodexCategoryEnum.effects_enemy, string.Format(textManager.GetText("Codex_Menu_EnemyStatuses"), "{0}", 32));
        categoryButtonsNames.Add(CodexCategoryEnum.gods, string.Format(textManager.GetText("Codex_Menu_Gods"), "{0}", 9));
        // The credits text gets no number argument; its tab label comes from other texts in both
        // PopulatePanel and RefreshPanel.
        categoryButtonsNames.Add(CodexCategoryEnum.credits, string.Format(textManager.GetText("Codex_Menu_Credits"), "{0}"));
    }

    /// <summary>
    /// Builds the display panel for one key, at the 9-unit page width, by the category number in
    /// the key's first part. When the built panel has a positive height, its height and name are
    /// stored in entryData. It returns null for keys that cannot be shown; most such cases also
    /// queue a removal event for the key, but contents keys with an unknown page name, god info
    /// keys and unknown numbers do not.
    /// </summary>
    private static CodexBasePanel GetCodexPanel(string _codexKey, InfoPanelBase _codex) {
        float width = 9f;
        string[] keyParts = _codexKey.Split(new char[] {
            '|'
        });
        // int.Parse throws FormatException if the first part is not a number.
        int category = int.Parse(keyParts[0]);
        CodexBasePanel codexBasePanel = null;
        CodexEntryStruct codexEntryStruct = new CodexEntryStruct();
        codexEntryStruct.height = 0f;
        switch (category) {
            case 0:
                bool castleNapkinFlag = false;
                // The menu and quest pages are told whether a player currently exists.
                if (GameManager.player != null) {
                    castleNapkinFlag = true;
                }
                if (keyParts[1] == "codexContentsPage") {
                    codexBasePanel = CodexMenuPanel.CreateNew(castleNapkinFlag, width, _codex);
                    codexEntryStruct.height = codexBasePanel.Height;
                    codexEntryStruct.name = "Menu";
                }
                if (keyParts[1] == "codexQuestsPage") {
                    codexBasePanel = CodexQuestPanel.CreateNew(castleNapkinFlag, width);
                    codexEntryStruct.height = codexBasePanel.Height;
                    codexEntryStruct.name = "Quests";
                }
                break;
            case 1:
                System.Type glyphType = System.Type.GetType(keyParts[1]);
                GlyphItem glyphItem = (GlyphItem)InstanceBuilder.Build(glyphType);
                if (glyphItem == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                if (!glyphItem.ShowCodex) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexGlyphPanel.CreateNew(glyphItem, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = glyphItem.Name;
                break;
            case 9:
                System.Type itemType = System.Type.GetType(keyParts[1]);
                if (itemType == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                InventoryItem inventoryItem = (InventoryItem)InstanceBuilder.Build(itemType);
                if (inventoryItem == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                if (!inventoryItem.ShowCodex) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexItemPanel.CreateNew(inventoryItem, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = inventoryItem.Name;
                break;
            case 2:
                System.Type bossType = System.Type.GetType(keyParts[1]);
                // Bosses and races are built with extra constructor arguments, and effects with
                // the shared effectManager.
                EnemyBoss enemyBoss = (EnemyBoss)InstanceBuilder.Build(bossType, new System.Object[] {
                    10
                });
                if (enemyBoss == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                if (!enemyBoss.ShowCodex) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexBossPanel.CreateNew(enemyBoss, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = enemyBoss.CodexName;
                break;
            case 3:
                System.Type classType = System.Type.GetType(keyParts[1]);
                PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(classType);
                if (playerClass == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                if (!playerClass.ShowCodex) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexClassPanel.CreateNew(playerClass, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = playerClass.Name;
                break;
            case 5:
                System.Type raceType = System.Type.GetType(keyParts[1]);
                PlayerRace playerRace = (PlayerRace)InstanceBuilder.Build(raceType, new System.Object[] {
                    false
                });
                if (playerRace == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                if (!playerRace.ShowCodex) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexRacePanel.CreateNew(playerRace, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = playerRace.Name;
                break;
            case 6:
                System.Type playerEffectType = System.Type.GetType(keyParts[1]);
                AppliedEffect playerEffect = (AppliedEffect)InstanceBuilder.Build(playerEffectType, new System.Object[] {
                    effectManager
                });
                if (playerEffect == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                // Player effects also need a ShortDescription, because it becomes the entry's
                // name.
                if (!playerEffect.ShowCodex || playerEffect.ShortDescription == string.Empty) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexEffectsPanel.CreateNew(playerEffect, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = playerEffect.ShortDescription;
                break;
            case 7:
                System.Type enemyEffectType = System.Type.GetType(keyParts[1]);
                AppliedEffect enemyEffect = (AppliedEffect)InstanceBuilder.Build(enemyEffectType, new System.Object[] {
                    effectManager
                });
                if (enemyEffect == null) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                if (!enemyEffect.ShowCodex) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexEffectsPanel.CreateNew(enemyEffect, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = enemyEffect.ShortDescription;
                break;
            case 8:
                string codexStoryKey = keyParts[1];
                // A lore entry is dropped when its text key has no text.
                if (TextManager.getTextManager().GetText(codexStoryKey) == string.Empty) {
                    EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
                    break;
                }
                codexBasePanel = CodexLorePanel.CreateNew(codexStoryKey, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = codexStoryKey;
                break;
            case 10:
                string creditKey = keyParts[1];
                codexBasePanel = CodexCreditPanel.CreateNew(creditKey, width);
                codexEntryStruct.height = codexBasePanel.Height;
                codexEntryStruct.name = creditKey;
                break;
            case 4:
                // The god info key builds nothing and queues no removal. It returns null, so
                // RefreshPanel drops it from the list for this panel only.
                if (keyParts[1] == "info") {
                    break;
                }
                // The third part names the god type. The same type is the key into godGoodStrings
                // and godBadStrings for the likes and dislikes pages.
                System.Type godType = System.Type.GetType(keyParts[2]);
                GodBase godBase = (GodBase)InstanceBuilder.Build(godType);
                switch (keyParts[1]) {
                    case "main":
                        codexBasePanel = CodexGodMainPanel.CreateNew(godBase, width);
                        codexEntryStruct.height = codexBasePanel.Height;
                        codexEntryStruct.name = godBase.Name;
                        break;
                    case "good_main":
                        codexBasePanel = CodexGodLikesPanel.CreateNew(godBase, godGoodStrings[godType], false, width);
                        codexEntryStruct.height = codexBasePanel.Height;
                        codexEntryStruct.name = godBase.Name + "1";
                        break;
                    case "bad_main":
                        codexBasePanel = CodexGodLikesPanel.CreateNew(godBase, godBadStrings[godType], true, width);
                        codexEntryStruct.height = codexBasePanel.Height;
                        codexEntryStruct.name = godBase.Name + "2";
                        break;
                    case "punish":
                        codexBasePanel = CodexGodPunishPanel.CreateNew(godBase, width);
                        codexEntryStruct.height = codexBasePanel.Height;
                        codexEntryStruct.name = godBase.Name + "3";
                        break;
                    case "boons":
                        // Boon keys carry the boon index as a fourth part. The digits appended to
                        // the names order a god's pages after its main page for any name-based
                        // comparison.
                        int boonIndex = int.Parse(keyParts[3]);
                        codexBasePanel = CodexGodBoonPanel.CreateNew(godBase, boonIndex, width);
                        codexEntryStruct.height = codexBasePanel.Height;
                        codexEntryStruct.name = godBase.Name + "4" + boonIndex;
                        break;
                }
                break;
        }
        // A height of 0 means nothing was built, so nothing is cached. An existing record is
        // overwritten, so redrawing refreshes it.
        if (codexEntryStruct.height > 0f) {
            // A leading "The " is removed from the stored name only, not from the panel.
            if (codexEntryStruct.name.IndexOf("The ") == 0) {
                codexEntryStruct.name = codexEntryStruct.name.Remove(0, 4);
            }
            if (!entryData.ContainsKey(_codexKey)) {
                entryData.Add(_codexKey, codexEntryStruct);
            }
            else {
                entryData[_codexKey] = codexEntryStruct;
            }
        }
        return codexBasePanel;
    }

    /// <summary>
    /// Outside a game, where GameManager.player is null, closing the codex queues a save of the
    /// current profile's kingdom, tagged with this panel's type, before the base teardown.
    /// </summary>
    public override void Destroy() {
        bool inGame = false;
        if (GameManager.player != null) {
            inGame = true;
        }
        if (!inGame) {
            EventManager.AddEvent(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, base.GetType()));
        }
        base.Destroy();
    }
}
