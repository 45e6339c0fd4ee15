/// <summary>
/// Mutable grid coordinate that defaults to (-1, -1) and has a copy constructor. == and != compare
/// x and y, so two separate objects at (2, 3) are equal. The operators cast to object for their
/// null tests so they don't call themselves.
/// </summary>
public class GridPos
{
	
	public int x;
	public int y;
	
	
	public GridPos()
	{
		x = -1;
		y = -1;
	}
	
	public GridPos(int _x, int _y)
	{
		x = _x;
		y = _y;
	}
	
	public GridPos(GridPos _pos)
	{
		x = _pos.x;
		y = _pos.y;
	}
	
	/// <summary>
	/// This compares by value; a null operand equals only null.
	/// </summary>
	public static bool operator ==(GridPos _a, GridPos _b)
	{
		if ((object)_a == null || (object)_b == null) return _a == (object)_b;
		if (_a.x == _b.x && _a.y == _b.y) return true;
		return false;
	}
	
	public static bool operator !=(GridPos _a, GridPos _b)
	{
		if ((object)_a == null || (object)_b == null) return _a != (object)_b;
		if (_a.x != _b.x || _a.y != _b.y) return true;
		return false;
	}
	
}
