/// <summary>
/// Four particle blend shaders: additive, soft additive, alpha blended and double multiply.
/// </summary>
public enum ParticleShaderEnum {
    additive,
    additive_soft,
    alpha_blended,
    multiply_double
}
