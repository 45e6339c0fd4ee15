/*
 * Forwards mouse input on its GameObject to the BuildingPanel_Base in Panel, and uses timer, in
 * seconds since the last click and capped near 1, to tell double clicks apart.
 */
using UnityEngine;

public class BuildingPanel_Attach : MonoBehaviour {

    #region PROPERTIES
	
    public BuildingPanel_Base Panel
    {
        get{ return panel;}
        set{panel = value;}
    }
    
    #endregion
	
    #region MEMBERS
	private	BuildingPanel_Base		panel;
	
	bool	buttonExited;
	float	timer;
    #endregion
    
    #region MONOBEHAVIOUR FUNCTIONS
    void Awake()
    {
        buttonExited = false;
    }
    
    void Update()
    {
		if( timer < 1f)
		{
			timer += Time.deltaTime;
		}
	}
    #endregion
    
    #region EVENT FUNCTIONS
    void OnMouseDoubleDown()
    {
    }
    /// <summary>
    /// A click within 0.5 seconds of the previous one is a double click, and setting timer to 1
    /// makes the next click a single one. Because timer starts at 0, a click in the first half
    /// second also counts as a double click.
    /// </summary>
    void OnMouseDown()
    {
		if( timer < 0.5f)
		{
			OnMouseDoubleDown();
			timer = 1f;
		}
		else
		{
			panel.OnMouseClick();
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
    #endregion

}
