/// <summary>
/// Unstored event for a mouse drag over the grid from one block to another. It carries an isSpoof
/// flag, which is false unless the three-argument constructor sets it. ToString appends both block
/// coordinates.
/// </summary>
public class MouseOverGridDragEvent : GameEvent {
    public GridPos gridPosFrom;
    public GridPos gridPosTo;
    public bool isSpoof;
    public MouseOverGridDragEvent(GridPos _gridPosFrom, GridPos _gridPosTo) {
        this.gridPosFrom = _gridPosFrom;
        this.gridPosTo = _gridPosTo;
        this.isSpoof = false;
        this.storeEvent = false;
    }
    public MouseOverGridDragEvent(GridPos _gridPosFrom, GridPos _gridPosTo, bool _isSpoof) {
        this.gridPosFrom = _gridPosFrom;
        this.gridPosTo = _gridPosTo;
        this.isSpoof = _isSpoof;
        this.storeEvent = false;
    }
    public override string ToString() {
        return base.ToString() + " mouse dragged from grid block x: " 
            + this.gridPosFrom.x + " y: " + this.gridPosFrom.y + " to grid block x: " + this.gridPosTo.x + " y: " + this.gridPosTo.y;
    }
}
