// Stand-in for the native Zalvabex engine's types (a renderer and engine that is not here, and not
// rebuilt). Each struct keeps, in public fields, what the wrappers hand it, so that getters and
// tests can read it back; nothing here draws, simulates or plays anything.
using System;

namespace zalvabexGfx
{
    /// <summary>
    /// Every gfx object starts with this: its reference count and how many wrappers are attached.
    /// </summary>
    public struct GfxObject
    {
        /// <summary>
        /// Create sets this to 1. Objects allocated by other means start at 0 unless set
        /// explicitly.
        /// </summary>
        public int refCount;
        /// <summary>
        /// Moved only by ese and ffp, independently of refCount.
        /// </summary>
        public int attached;
    }

    /// <summary>
    /// Each component is a raw float with no enforced range.
    /// </summary>
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    public enum TEXTURETYPE { }

    public enum TEXTUREUSAGE { }

    /// <summary>
    /// kINVALID is 0, so a zeroed Texture reports it until a format is assigned.
    /// </summary>
    public enum TEXTUREFORMAT { kINVALID }

    public enum PremultipliedType { }

    /// <summary>
    /// kCLAMP is 0, so each wrap mode of a zeroed texture starts as clamp.
    /// </summary>
    public enum WRAPTYPE { kCLAMP, kREPEAT }

    public enum BASEDRAWPASSTYPE { BDPT_OBJ_TRANSLUCENT_BEGIN, BDPT_OBJ_DECALUNLIT }

    public enum ModelBoundSphereDrawType { }

    public enum GameViewDrawHookPoint { }

    public unsafe struct Texture
    {
        /// <summary>
        /// kNEREST is 0 and is the default for both filters of a zeroed texture.
        /// </summary>
        public enum FILTER { kNEREST, kBILINEAR }

        /// <summary>
        /// gfx must stay the first field so that a Texture* can be cast to GfxObject* by the
        /// counting functions.
        /// </summary>
        public GfxObject gfx;
        public uint width;
        public uint height;
        /// <summary>
        /// The stored size is independent of width and height, and only frj and frk read it.
        /// </summary>
        public uint storedWidth;
        public uint storedHeight;
        public FILTER magFilter;
        public FILTER minFilter;
        public WRAPTYPE wrapU;
        public WRAPTYPE wrapV;
        public WRAPTYPE wrapW;
        public TEXTURETYPE type;
        public TEXTUREUSAGE usage;
        public bool compress;
        public PremultipliedType premultiplied;
        public bool srgb;
        public bool genMipmap;
        public TEXTUREFORMAT format;
        public int reloadCount;
        /// <summary>RGBA pixels, width * height * 4 bytes, owned by whoever created the texture.</summary>
        public byte* pixels;
    }

    public struct Framebuffer
    {
        public GfxObject gfx;
        /// <summary>
        /// Set by evl and never cleared here.
        /// </summary>
        public bool returnedTemporary;
    }

    public struct SpriteBatch
    {
        public GfxObject gfx;
    }

    public struct Font
    {
        public GfxObject gfx;
        public float leadingPos;
        public float leadingLine;
    }

    public struct Shader { }

    public struct Manipulator
    {
        /// <summary>
        /// No method here writes id, so a manipulator created by fre keeps the value 0.
        /// </summary>
        public int id;
    }

    public unsafe struct GameView
    {
        public GfxObject gfx;
        public uint displayID;
        public int clearSettingsCount;
        public bool use2DGizmo;
        public bool distanceFadeEnable;
        public float distanceFadeStart;
        public bool physics;
        /// <summary>
        /// Null until fre allocates it, after which it never changes.
        /// </summary>
        public Manipulator* manipulator;
        public ModelBoundSphereDrawType modelBoundSphereDrawType;
        public Color hiddenStencilColor;
        public Texture* reflectionMap;
        public float reflectionMapValue;
        public Guid lutMap;
        public float lutMapValue;
        /// <summary>
        /// Pointers are held as longs because fixed buffers accept only primitive element types.
        /// The 8 slots match the limit fqf checks.
        /// </summary>
        public fixed long subViews[8];
        /// <summary>
        /// This runs parallel to subViews, so index i of both arrays describes the same sub-view.
        /// </summary>
        public fixed int subViewTriggers[8];
        /// <summary>
        /// The number of valid leading entries in the two buffers, from 0 to 8.
        /// </summary>
        public int subViewCount;
        /// <summary>
        /// Holds the flag from the most recent fqg call, whether or not that call removed anything.
        /// </summary>
        public bool lastRemoveFlag;
        public SharpZalvabexMath.Matrix4 cameraProj;
        public SharpZalvabexMath.Matrix4 cameraView;
    }

    public struct GameViewDrawCommandBuffer { }

    public struct GameViewDrawHook { }

    public struct Material
    {
        public GfxObject gfx;
        public float uScrollSpeed;
        public float vScrollSpeed;
        public uint uDiv;
        public uint vDiv;
        public float uvStepInterval;
        public bool uvStepUseModelUVOrigin;
        public uint uvStepFrameCount;
        public bool uScrollAnim;
        public bool vScrollAnim;
        public bool uvStepAnim;
        public bool emissiveBlink;
        public float emissiveBlinkSpeed;
        public bool emissiveLinkBuildingLight;
        public bool castShadow;
        public bool castShadowSettable;
        public BASEDRAWPASSTYPE passType;
        public int sortIndex;
        /// <summary>
        /// Stored as an int so that faw can hand out its address.
        /// </summary>
        public int cullType;
        public bool drawOutline;
        public float outlineWidth;
        public bool overrideOutline;
        public bool distanceFade;
        public bool receiveDecal;
    }

    public unsafe struct MaterialInstance
    {
        /// <summary>
        /// A plain pointer set by fgc, holding no reference.
        /// </summary>
        public Material* material;
    }

    public struct geomInfo
    {
        public int id;
    }

    public unsafe struct GeometryInstance
    {
        /// <summary>
        /// fah stores mesh and material without taking references.
        /// </summary>
        public geomInfo* mesh;
        public int index;
        public long flags;
        public MaterialInstance* material;
        public bool boundaryInvalid;
    }

    public struct GeometryItem { }

    public struct ObjectHandle { }

    public struct mtlInfo { }

    public unsafe struct ModelData
    {
        public GfxObject gfx;
        public bool materialCountValid;
        public int validateVertexDescCount;
        public bool materialGuidCleared;
        public float skinnedBoundSphereRadiusScale;
        public bool vrm;
        public int vrmTextureNum;
    }

    public unsafe struct ModelInstance
    {
        public GfxObject gfx;
        /// <summary>
        /// Holds 63 name bytes plus the NUL terminator written by CopyName.
        /// </summary>
        public fixed byte motionName[64];
        public float motionBlendTime;
        public bool motionFlag;
    }

    public struct Primitive
    {
        public GfxObject gfx;
    }

    public unsafe struct BillboardChar
    {
        /// <summary>
        /// Primitive begins with GfxObject, so the reference count sits at offset 0 and Create can
        /// initialise it.
        /// </summary>
        public Primitive primitive;
        public uint resolution;
        public bool flg1;
        public bool flg2;
        public Guid guid;
        public fixed byte playName[64];
        public bool playFlag;
    }

    public unsafe struct ParticleInstance
    {
        public GfxObject gfx;
        /// <summary>
        /// Up to 255 path bytes plus the terminator.
        /// </summary>
        public fixed byte path[256];
        public uint displayID;
        public bool useEfkTransform;
    }

    public struct LocalLight
    {
        public GfxObject gfx;
    }

    public struct CameraGizmo
    {
        public GfxObject gfx;
    }
}

namespace zalvabexBase
{
    public struct Job { }

    public struct Mutex
    {
        /// <summary>
        /// Only zeroed memory from flh, with no locking behaviour.
        /// </summary>
        public int id;
    }

    public struct GeometryBucket
    {
        public struct Iterator { }

        public struct Tag { }
    }

    public struct Locale
    {
        public enum LANGUAGEID { LANGUAGE_JAPANESE, LANGUAGE_WINDOWS }

        /// <summary>
        /// This single static is shared by all callers. It starts as LANGUAGE_JAPANESE, value 0,
        /// until setLanguage is called.
        /// </summary>
        public static LANGUAGEID language;

        public static void setLanguage(LANGUAGEID id)
        {
            language = id;
        }
    }

    public unsafe struct PerformanceMeter
    {
        /// <summary>
        /// One timed period; the engine keeps its periods, so end does not free it.
        /// </summary>
        public struct Period
        {
            public fixed byte name[64];
            public uint color;
            /// <summary>
            /// Both tick fields are DateTime.UtcNow.Ticks in 100-nanosecond units. A 10 ms period
            /// gives endTicks - startTicks = 100000.
            /// </summary>
            public long startTicks;
            public long endTicks;
        }

        /// <summary>
        /// Returns a zeroed Period with its name cut to 63 bytes and its start time recorded. The
        /// result is typed void*, so callers pass it back to end unchanged.
        /// </summary>
        public static void* begin(sbyte* name, uint color)
        {
            Period* p = (Period*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(Period));
            Module1.CopyName(p->name, 64, name);
            p->color = color;
            p->startTicks = DateTime.UtcNow.Ticks;
            return p;
        }

        /// <summary>
        /// A null period is ignored. Calling end again overwrites endTicks.
        /// </summary>
        public static void end(void* p)
        {
            if (p != null)
            {
                ((Period*)p)->endTicks = DateTime.UtcNow.Ticks;
            }
        }
    }
}

namespace zalvabexMath
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public static class zalvabexMath
    {
        /// <summary>
        /// These delegate to the single-precision MathF functions, so results are floats rather
        /// than rounded doubles.
        /// </summary>
        public static float sqrtf(float v) => MathF.Sqrt(v);

        public static float sinf(float v) => MathF.Sin(v);

        public static float cosf(float v) => MathF.Cos(v);

        public static unsafe void setVector3(Vector3* v, float x, float y, float z)
        {
            v->x = x;
            v->y = y;
            v->z = z;
        }
    }
}

namespace zalvabexIO
{
    public struct Controller
    {
        /// <summary>
        /// fqn's zeroed allocation leaves this at 0, and nothing here changes it.
        /// </summary>
        public int id;
    }

    public struct StreamBase { }
}
