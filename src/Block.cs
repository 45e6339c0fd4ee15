/*
 * Clickable block that turns green under the mouse and toggles its remembered colour between red
 * and blue on each click.
 */
using UnityEngine;

public class Block : MonoBehaviour {
    Color col1;
    Color col2;
    Color currentColor;
    // Use this for initialization
    void Start () {
 
        col1 = Color.blue;
        col2 = Color.red;

        currentColor = col2;

        // Keeps the block's object alive across scene loads.
        DontDestroyOnLoad(this);
        gameObject.renderer.material.color = currentColor;

    }
    
    // Update is called once per frame
    void Update () {
    }
    void OnMouseEnter()
    {
        gameObject.renderer.material.color = Color.green;
    }

    void OnMouseExit()
    {
        gameObject.renderer.material.color = currentColor;
    }

    void OnMouseUp()
    {

        // The new colour is only stored here; it shows when the mouse leaves and OnMouseExit
        // reapplies currentColor.
        if (currentColor == col2)
        {
            currentColor = col1;
        }
        else
        {
            currentColor = col2;
        } 
    }
}
