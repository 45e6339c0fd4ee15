/*
 * Shows a small "Saving ..." panel that starts off-screen to the left and slides right each frame
 * until x reaches 0. Once backout is set, it slides back left and destroys itself past killOffset.
 */
using UnityEngine;

public class SavingPanel : InfoPanelBase
{
    #region Properties
    public bool backout = false;
    public float moverate = 0.1f;
    public bool fullShow = false;
    public float killOffset = -5f;

    #endregion // Properties

    #region Constructors

    public SavingPanel() : base() {}

    #endregion // Constructors

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    #region Static methods

    public static SavingPanel CreateNew()
    {
        GameObject spriteObject = new GameObject();
        SavingPanel panel = (SavingPanel)(spriteObject.AddComponent(typeof(SavingPanel)));
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        //Moving the backsplash panel far out of view to outside the left window
        SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5120, 1, 1));

        TextMeshBase cutsceneMesh = TextMeshBase.CreateNew("fonts/Arial 32");
        cutsceneMesh.Text = "Saving ...";
        AddChild(cutsceneMesh);
        cutsceneMesh.transform.localPosition = new Vector3(1.2f, cutsceneMesh.Height + 0.2f, 0.0f);

        // The starting x lies the text width plus 1.5 to the left of 0, so the panel begins
        // hidden.
        transform.position = new Vector3(-(cutsceneMesh.Width + 1.5f), 0.0f, -15f);
    }

    #endregion // Static methods

    public void Update()
    {
        // backout only acts after fullShow is set, so a panel told to leave while still entering
        // finishes entering first.
        if(backout && fullShow)
        {
            transform.position += new Vector3(-moverate, 0, 0);
            if(transform.position.x < killOffset)
            {
                // With moverate 0.1 and killOffset -5, leaving from x = 0 takes about 51 frames.
                Destroy();
            }
        }
        else
        {
            //increment the panel toward Vec3(0)
            if(transform.position.x < 0)
            {
                // If backout is cleared during the exit, this branch moves the panel right again
                // until it is back at 0.
                transform.position += new Vector3(moverate, 0, 0);
            }
            else
            {
                fullShow = true;
            }
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        Visible = true;

    }
}
