/// <summary>
/// Builds a hue-shifted blob enemy, named from the EasySorcererGooBlob text key, with a physical
/// resist effect built with 60 and 100.
/// </summary>
public class GoldSorcererGooBlob : EnemyBase
{
		public GoldSorcererGooBlob(int _level) : base(_level) {
				this.name = textManager.GetText("EnemyName_EasySorcererGooBlob");
				spriteNumber = 8193;

				this.hueShift = 0.3f;

				this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 60, 100));
		}
}
