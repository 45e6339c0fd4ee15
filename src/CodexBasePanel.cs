using UnityEngine;

/// <summary>
/// The base panel for showing compendium items.
/// </summary>
public class CodexBasePanel : InfoPanelBase
{
    /// <summary>
    /// Marks the codex entry as read. Does nothing in the base panel.
    /// </summary>
    /// <param name="_codexString">The key string for the entry to search through.</param>
	public virtual void MarkAsRead( string _codexString )
	{
	}

    /// <summary>
    /// Creates a "New!" marker on a panel. This marker provides attention to unread compendium items.
    /// </summary>
    /// <returns>Returns the new symbol to be layered on top of other info panels.</returns>
	public static DDGameObject GetNewSymbol()
	{
		// Builds an outlined label: one front copy plus eight copies offset around it.
		DDGameObject returnObject = DDGameObject.CreateNew( 1, 1 );
		TextMeshBase frontText = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( frontText );
		// Front copy sits at z -0.1, nearer than the others at -0.05, so it draws on top; its text
		// carries an inline markup prefix.
		frontText.Text = "!#a#!New!";
		frontText.transform.localPosition = new Vector3( 0, 0, -0.1f );
		
		TextMeshBase outlineBottomLeft = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineBottomLeft );
		outlineBottomLeft.Text = "New!";
		// The eight copies sit one step of 0.0333 units away in each direction, corners and sides,
		// forming the outline around the front text.
		outlineBottomLeft.transform.localPosition = new Vector3( -0.033333335f, -0.033333335f, -0.05f );
		
		TextMeshBase outlineTopLeft = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineTopLeft );
		outlineTopLeft.Text = "New!";
		outlineTopLeft.transform.localPosition = new Vector3( -0.033333335f, 0.033333335f, -0.05f );
		
		TextMeshBase outlineBottomRight = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineBottomRight );
		outlineBottomRight.Text = "New!";
		outlineBottomRight.transform.localPosition = new Vector3( 0.033333335f, -0.033333335f, -0.05f );
		
		TextMeshBase outlineTopRight = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineTopRight );
		outlineTopRight.Text = "New!";
		outlineTopRight.transform.localPosition = new Vector3( 0.033333335f, 0.033333335f, -0.05f );
		
		TextMeshBase outlineLeft = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineLeft );
		outlineLeft.Text = "New!";
		outlineLeft.transform.localPosition = new Vector3( -0.033333335f, 0, -0.05f );
		
		TextMeshBase outlineRight = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineRight );
		outlineRight.Text = "New!";
		outlineRight.transform.localPosition = new Vector3( 0.033333335f, 0, -0.05f );
		
		TextMeshBase outlineBottom = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineBottom );
		outlineBottom.Text = "New!";
		outlineBottom.transform.localPosition = new Vector3( 0, -0.033333335f, -0.05f );
		
		TextMeshBase outlineTop = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( outlineTop );
		outlineTop.Text = "New!";
		outlineTop.transform.localPosition = new Vector3( 0, 0.033333335f, -0.05f );
		
		// Size comes from one of the offset copies, so the outline's extra 0.0333 on each side is
		// not counted.
		returnObject.Width = outlineBottomLeft.Width;
		returnObject.Height = outlineBottomLeft.Height;
		return returnObject;
	}
}
