/*
 * Declares the enumerations for texture, blending, depth, stencil and view-drawing settings;
 * several have no members, so their only values are the default 0 or a cast.
 */
namespace SharpZalvabexGfx
{
    /// <summary>
    /// Values match their native twins where the wrappers cast one into the other.
    /// </summary>
    public enum TEXTUREFILTER { kBILINEAR = 1 }

    public enum WRAPTYPE { kCLAMP }

    public enum TEXTUREUSAGE { }

    public enum PREMULTIPLIEDTYPE { }

    public enum TEXTUREFFORMAT { kINVALID }

    public enum SSAOALGORITHM { }

    public enum SSAOBLURTYPE { }

    public enum ModelBoundSphereDrawType { }

    public enum SubGameViewDrawTrigger { Always }

    public enum CULLTYPE { }

    public enum CullType { }

    public enum PolygonMode { }

    /// <summary>
    /// Members take 0 to 3 in declaration order, so SrcAlpha is 2; inserting or reordering members
    /// shifts these numbers.
    /// </summary>
    public enum BlendFactor { Zero, One, SrcAlpha, OneMinusSrcAlpha }

    public enum EquationType { Add }

    public enum FUNCTYPE { kLEQUAL, kALWAYS }

    public enum STENCILOP { kKEEP }

    public enum GameViewDrawHookPoint { }
}
