/// <summary>
/// Raised with the shop convert button the mouse pointer entered.
/// </summary>
public class ShopConvertButtonEnterEvent : GameEvent
{
	public ButtonBase button;

	public ShopConvertButtonEnterEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
