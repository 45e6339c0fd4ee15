/// <summary>
/// An enemy drawn with a flipped Transmuter portrait whose PacifistEffect holds a
/// FindTransmuterEvent that refers back to this enemy.
/// </summary>
public class TransmuterFindPacifist : EnemyBase {
    public TransmuterFindPacifist(int _level)
        : base(_level) {
            name = textManager.GetText("EnemyName_TransmuterFind");
            spriteName = "textures/Portraits/HumanFem/Transmuter";
            spriteNumber = 37900;
            spriteFlip = true;

            Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindTransmuterEvent(this)));
    }
}
