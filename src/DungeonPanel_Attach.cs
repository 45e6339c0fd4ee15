using UnityEngine;

/// <summary>
/// Sits on a dungeon info panel's background collider and passes mouse input to the panel.
/// </summary>
public class DungeonPanel_Attach : MonoBehaviour
{
    protected DungeonPanel_Base panel;

    public DungeonPanel_Base Panel
    {
        get { return panel; }
        set { panel = value; }
    }

    protected bool buttonExited;

    protected float timer;

    // Use this for initialization
    void Awake()
    {
        buttonExited = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(timer < 1f)
        {
            timer += Time.deltaTime;
        }
    }

    void OnMouseDoubleDown()
    {

    }

    void OnMouseDown()
    {
        // A second press within 0.5 seconds counts as a double click and sets the timer to 1 so a
        // third press is not one too.
        if (timer < 0.5f)
        {
            OnMouseDoubleDown();

            timer = 1f;
        }
        else
        {
            panel.OnMouseClick();

            // Timer restarts so the next press can be measured against 0.5 seconds.
            timer = 0f;
        }
    }

    void OnMouseEnter()
    {
        buttonExited = false;

        panel.OnMouseOver();
    }

    void OnMouseExit()
    {
        buttonExited = true;
    }

    void OnMouseUp()
    {
        buttonExited = false;
    }

    void OnMouseDrag()
    {

    }
}
