/// <summary>
/// At priority 1000, handles only simulated melee damage events, copying each one's predicted enemy
/// health at the end of the attack into the panel's gold bar preview value.
/// </summary>
public class ShopInfoPanelHandler : GameEventHandler
{
	protected ShopInfoPanel panel;

	public ShopInfoPanelHandler(ShopInfoPanel _panel) : base(1000)
	{
		this.panel = _panel;
		this.simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
	}

	public void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		this.panel.GoldBar.PreviewValue = _event.attackInfo.enemyHealthEnd;
	}
}
