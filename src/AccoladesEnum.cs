/// <summary>
/// Each value after None is a distinct power of two, so accolades can be OR-combined into one int.
/// </summary>
public enum AccoladesEnum {
    None = 0,

    Cheeky = 1,
    Faithless = 2,
    MaxLevel = 4,
    NoConvert = 8,
    NoSpending = 16,
    Potion = 32,
    Purist = 64,
    Specialist = 128,
    Unstoppable = 256,
    Warmonger = 512,
    Vicious = 1024
}
