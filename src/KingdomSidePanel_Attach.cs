/*
 * Forwards Unity mouse events on its GameObject to Panel: entering calls OnMouseOver, and a press
 * calls OnMouseClick unless it comes within half a second of the last forwarded press.
 */
using UnityEngine;

public class KingdomSidePanel_Attach:MonoBehaviour
{
    KingdomSidePanel_Base panel;

    private bool buttonExited = false;
    private float timer = 0;

    public KingdomSidePanel_Base Panel
    {
        get
        {
            return panel;
        }

        set
        {
            panel = value;
        }
    }

    void Awake()
    {
        buttonExited = false;
    }

    void Update()
    {
        if (timer < 1f)
        {
            timer += Time.deltaTime;
        }
    }

    void OnMouseDoubleDown()
    {
    }

    void OnMouseDown()
    {
        // The timer starts at 0, so a press in the first half second also counts as a double and
        // is not forwarded.
        if (timer < 0.5f)
        {
            OnMouseDoubleDown();
            timer = 1f;
        }
        else
        {
            panel.OnMouseClick();
            timer = 0;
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
