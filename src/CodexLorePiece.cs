/*
 * Declares an InfoPanelBase subclass with no members of its own.
 */
using UnityEngine;

public class CodexLorePiece : InfoPanelBase
{
	
}
