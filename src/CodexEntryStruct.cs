/// <summary>
/// Pairs a codex entry's name with its float display height.
/// </summary>
public struct CodexEntryStruct {

    public float height;
    public string name;

}
