/// <summary>
/// Eight kingdom phase states, from Building (0) to UserSetup (7).
/// </summary>
public enum KingdomState {
    Building,
    RaceClassChoice,
    Preparation,
    QuestCompletion,
    TaskCompletion,
    Selling,
    Map,
    UserSetup
}
