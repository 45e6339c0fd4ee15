/// <summary>
/// Boss enemy holding a one-time speech, a description and a location, plus a flag for whether the
/// speech has been shown. Each move queues an EnemyCheckTalkEvent at the boss's position after the
/// base move, so the boss handler can decide whether to show the speech.
/// </summary>
public class EnemyBoss : EnemyBase
{
	protected string speech;
	protected string description;
	protected string location;
	public bool hasSpoken;

	public bool specialistMagical;
	public bool specialistPhysical;

	public EnemyBoss(int _level) : base(_level)
	{
		name = "BOSS";
		isBoss = true;
		hasSpoken = false;
		specialistMagical = true;
		specialistPhysical = true;
		description = "This is an automatically created description, if you are seeing this, then ELREVAN hasn't filled in the text yet";
		location = "This is an automatically created location, if you are seeing this, then ELREVAN hasn't filled in the text yet";
	}

	public bool HasSpoken
	{
		get { return hasSpoken; }
		set { hasSpoken = value; }
	}
	public string Speech
	{
		get {return speech;}
		set {speech = value;}
	}
	public string Description
	{
		get {return description;}
	}
	public string Location
	{
		get {return location;}
	}

	public override void MoveTo(int _gridX, int _gridY)
	{
		// This checks the position before the move, so a boss that was already visible when it
		// moves counts as having spoken and will not talk afterwards.
		if (parentLevel.IsRevealed(gridPosX,gridPosY))
		{
			hasSpoken = true;
		}

		base.MoveTo(_gridX,_gridY);

		EventManager.AddEvent(new EnemyCheckTalkEvent(parentLevel,gridPosX,gridPosY));
	}
}
