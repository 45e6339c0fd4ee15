/// <summary>
/// Event carrying the building to check, flagged not to be stored.
/// </summary>
public class CheckBuildingDependenciesEvent : GameEvent {

	public BuildingBase buildingType;

	public CheckBuildingDependenciesEvent(BuildingBase _buildingType) {

		buildingType = _buildingType;

		storeEvent = false;
	}
}
