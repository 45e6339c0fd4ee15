/// <summary>
/// Two damage kinds numbered from 1, Physical 1 and Magical 2, so no member has the value 0.
/// </summary>
public enum DamageTypeEnum {

    Physical = 1, Magical = 2
}
