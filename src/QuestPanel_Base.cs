/*
 * Base for quest list panels that slide into place and can show an item side panel. Setting
 * TargetY starts an eased vertical move that Update plays over 0.8 seconds while snapping x to a
 * 1/30 grid. A side panel, once created, is eased left to minus its own width on the same curve.
 * Mouse over and click both ask the parent QuestInfoPanel to open this panel.
 */
using UnityEngine;


public class QuestPanel_Base : InfoPanelBase
{
    protected float baseWidth = 7.3333335F;

    protected QuestInfoPanel parent;

    protected float targetY;

    /// <summary>
    /// Setting the target restarts the move from the current y, so retargeting mid-move carries on
    /// from where the panel is.
    /// </summary>
    public virtual float TargetY
    {
        get { return targetY; }
        set
        {
            targetY = value;

            startY = transform.localPosition.y;

            targetTime = 0.8f;

            currentTime = 0;

            stoppedMoving = false;

            normalisedText = false;
        }
    }

    protected float startY;

    protected float startX_sub;

    protected float currentTime;

    protected float targetTime;

    protected DDGameObject subPanel;

    protected float currentTime_sub;

    protected float targetTime_sub;

    protected InventoryItem sideItem;

    protected bool stoppedMoving;
    protected bool normalisedText;

    public void Update()
    {
        // Within 0.05 of the target, the else branch snaps straight to targetY.
        if (Mathf.Abs(transform.localPosition.y - targetY) > 0.05f)
        {
            currentTime += Time.deltaTime;

            float curVal = transform.localPosition.y;

            if (currentTime < targetTime && currentTime > 0f)
            {
                // Cubic ease-out: with val = t/T - 1, the panel sits at start + (target - start) *
                // (val³ + 1). Example: at t = 0.4 of 0.8, val = -0.5 and val³ + 1 = 0.875, so
                // 87.5% of the distance is covered.
                float val = currentTime / targetTime;

                val--;

                curVal = (targetY - startY) * ((val * val * val) + 1f) + (startY);
            }

            if (currentTime >= targetTime)
            {
                curVal = targetY;

                stoppedMoving = true;
            }

            transform.localPosition = new Vector3(transform.localPosition.x, curVal, transform.localPosition.z);

            //normalise pos
            float xPos = transform.localPosition.x;

            // x is floored to a multiple of 1/30; for example 0.05 becomes 1/30, since 0.05 * 30 =
            // 1.5 floors to 1.
            float normal = 1f / 30;

            xPos = Mathf.Floor(xPos / normal);

            xPos *= normal;

            transform.localPosition = new Vector3(xPos, curVal, transform.localPosition.z);
        }
        else
        {
            //Normalise the position of the window
            float xPos = transform.localPosition.x;

            float normal = 1f / 30;

            xPos = Mathf.Floor(xPos / normal);

            xPos *= normal;

            transform.localPosition = new Vector3(xPos, targetY, transform.localPosition.z);

            stoppedMoving = true;
        }

        if (subPanel != null)
        {
            // The side panel keeps moving until its x reaches minus its own width, and once the
            // slide time passes it is snapped there.
            if (subPanel.transform.localPosition.x > (-subPanel.Width))
            {
                currentTime_sub += Time.deltaTime;

                float curVal_sub = subPanel.transform.localPosition.x;

                if (currentTime_sub < targetTime_sub && currentTime_sub > 0f)
                {
                    float val = currentTime_sub / targetTime_sub;

                    val--;

                    curVal_sub = ((-subPanel.Width) - startX_sub) * ((val * val * val) + 1f) + (startX_sub);
                }

                if (currentTime_sub >= targetTime_sub)
                {
                    curVal_sub = -subPanel.Width;
                }

                subPanel.transform.localPosition = new Vector3(curVal_sub, subPanel.transform.localPosition.y, subPanel.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Destroys any existing side panel and restarts the slide clock from x = 0; ShowItemSidePanel
    /// assigns the new subPanel afterwards.
    /// </summary>
    public virtual void CreateSidePanel()
    {
        if (subPanel != null)
        {
            subPanel.Destroy();
        }

        currentTime_sub = 0f;

        targetTime_sub = 0.8f;

        startX_sub = 0f;
    }

    public virtual void DestroySidePanel()
    {
        if (subPanel != null)
        {
            subPanel.Destroy();
        }
    }

    public virtual void ShowItemSidePanel(InventoryItem item)
    {
        bool recreate = false;

        // A different item forces a new side panel; the same item keeps the old one.
        if (sideItem != null && sideItem != item)
        {
            recreate = true;
        }

        // On the first call sideItem is null, so it is the subPanel null test that creates the
        // panel.
        if (subPanel == null || recreate)
        {
            sideItem = item;

            CreateSidePanel();

            subPanel = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29707, 6.9333334f, 9.6f);

            // Unity only reports mouse events and raycast hits on objects that have a collider.
            subPanel.gameObject.AddComponent(typeof(BoxCollider));

            AddChild(subPanel);

            // Placed at x = 0 to match startX_sub, so Update's slide starts from where the panel
            // actually is.
            subPanel.transform.localPosition = new Vector3(0f, 0f, 1.5f);

            ItemInfoPanel info = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);

            subPanel.AddChild(info);

            info.RefreshPanel();

            info.transform.localPosition = new Vector3(0.76666665f, 3.0333333f, -0.1f);
        }
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        // Never removed automatically through RemoveOn, unlike QuestPanel, which goes on a move
        // event.
        RemoveOn = RemoveOnEnum.Never;

        Width = 7.3333335F;
    }

    // Use this for initialization
    protected override void PopulatePanel()
    {
        // The Attach component and its BoxCollider give the background mouse events, which call
        // back into this panel through Panel.
        QuestPanel_Attach attachment = (QuestPanel_Attach)backGround.gameObject.AddComponent(typeof(QuestPanel_Attach));

        backGround.gameObject.AddComponent(typeof(BoxCollider));

        attachment.Panel = this;
    }

    public virtual void OnMouseOver(){
        parent.OpenPanel(this);
    }

    public virtual void OnMouseClick()
    {
        parent.OpenPanel(this);
    }
}
