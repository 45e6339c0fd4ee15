/*
 * Info panel base holding a LayerSet reference, readable and settable.
 */
using UnityEngine;

public class LayerPanelBase : InfoPanelBase 
{

	protected LayerSet layerSet;

	public LayerPanelBase() : base()
	{

	}

	public LayerSet LayerSet
	{
		get { return layerSet; }
		set { layerSet = value; }
	}
}
