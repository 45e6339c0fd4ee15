/*
 * Orders toast panels by ascending SortingBais, returning x minus y. A null argument fails the is
 * test and throws ArgumentException.
 */
using System;
using System.Collections.Generic;

public class ToastComparer : IComparer<ToastPanelBase>
{
	public int Compare( ToastPanelBase x, ToastPanelBase y )
	{
		if( !( x is ToastPanelBase ) )
		{
			throw new ArgumentException( "Object is not of type ToastPanelBase." );
		}
		if( !( y is ToastPanelBase ) )
		{
			throw new ArgumentException( "Object is not of type ToastPanelBase." );
		}
		
		int sort = x.SortingBais - y.SortingBais;
		return sort;
	}
}
