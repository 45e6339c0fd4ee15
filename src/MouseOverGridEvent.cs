/// <summary>
/// Unstored event for the mouse being over a grid block, with an isSpoof flag that is false unless
/// set. ToString appends the block's coordinates.
/// </summary>
public class MouseOverGridEvent : GameEvent {
    public GridPos gridPos;
    public bool isSpoof;
    public MouseOverGridEvent(GridPos _gridPos) {
        this.gridPos = _gridPos;
        this.isSpoof = false;
        this.storeEvent = false;
    }
    public MouseOverGridEvent(GridPos _gridPos, bool _isSpoof) {
        this.gridPos = _gridPos;
        this.isSpoof = _isSpoof;
        this.storeEvent = false;
    }
    public override string ToString() {
        return base.ToString() + " mouse in grid block x: " + this.gridPos.x + " y: " + this.gridPos.y;
    }
}
