/*
 * Describes a blend state as separate source factors, destination factors and equations for color
 * and for alpha, and offers two ready-made presets.
 */
namespace SharpZalvabexGfx
{
    public struct BlendInfo
    {
        /// <summary>
        /// Turns blending off. Factors One and Zero with Add give src*1 + dst*0, so the source is
        /// written unchanged.
        /// </summary>
        public static BlendInfo noBlend()
        {
            BlendInfo result;
            result.blend = false;
            result.srcColor = BlendFactor.One;
            result.dstColor = BlendFactor.Zero;
            result.colorEquation = EquationType.Add;
            result.srcAlpha = BlendFactor.One;
            result.dstAlpha = BlendFactor.Zero;
            result.alphaEquation = EquationType.Add;
            return result;
        }

        /// <summary>
        /// Mixes color by source alpha. For example, alpha 0.25 gives 0.25*src + 0.75*dst. Alpha
        /// uses One and One, so source and destination alpha are added.
        /// </summary>
        public static BlendInfo alphaBlend()
        {
            BlendInfo result;
            result.blend = true;
            result.srcColor = BlendFactor.SrcAlpha;
            result.dstColor = BlendFactor.OneMinusSrcAlpha;
            result.colorEquation = EquationType.Add;
            result.srcAlpha = BlendFactor.One;
            result.dstAlpha = BlendFactor.One;
            result.alphaEquation = EquationType.Add;
            return result;
        }

        public bool blend;

        public BlendFactor srcColor;

        public BlendFactor dstColor;

        public EquationType colorEquation;

        public BlendFactor srcAlpha;

        public BlendFactor dstAlpha;

        public EquationType alphaEquation;
    }
}
