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
		TextMeshBase text = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text );
		// Front copy sits at z -0.1, nearer than the others at -0.05, so it draws on top; its text
		// carries an inline markup prefix.
		text.Text = "!#a#!New!";
		text.transform.localPosition = new Vector3( 0, 0, -0.1f );
		
		TextMeshBase text1 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text1 );
		text1.Text = "New!";
		// The eight copies sit one step of 0.0333 units away in each direction, corners and sides,
		// forming the outline around the front text.
		text1.transform.localPosition = new Vector3( -0.033333335f, -0.033333335f, -0.05f );
		
		TextMeshBase text2 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text2 );
		text2.Text = "New!";
		text2.transform.localPosition = new Vector3( -0.033333335f, 0.033333335f, -0.05f );
		
		TextMeshBase text3 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text3 );
		text3.Text = "New!";
		text3.transform.localPosition = new Vector3( 0.033333335f, -0.033333335f, -0.05f );
		
		TextMeshBase text4 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text4 );
		text4.Text = "New!";
		text4.transform.localPosition = new Vector3( 0.033333335f, 0.033333335f, -0.05f );
		
		TextMeshBase text5 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text5 );
		text5.Text = "New!";
		text5.transform.localPosition = new Vector3( -0.033333335f, 0, -0.05f );
		
		TextMeshBase text6 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text6 );
		text6.Text = "New!";
		text6.transform.localPosition = new Vector3( 0.033333335f, 0, -0.05f );
		
		TextMeshBase text7 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text7 );
		text7.Text = "New!";
		text7.transform.localPosition = new Vector3( 0, -0.033333335f, -0.05f );
		
		TextMeshBase text8 = TextMeshBase.CreateNew( "fonts/Arial 20" );
		returnObject.AddChild( text8 );
		text8.Text = "New!";
		text8.transform.localPosition = new Vector3( 0, 0.033333335f, -0.05f );
		
		// Size comes from one of the offset copies, so the outline's extra 0.0333 on each side is
		// not counted.
		returnObject.Width = text1.Width;
		returnObject.Height = text1.Height;
		return returnObject;
	}
}
