/*
 * Managed wrappers over native graphics objects held as raw pointers. BillboardChar, Cube and
 * DecalVolume derive from Primitive and, on Dispose, release through the inherited
 * releasePrimitive. Texture owns its own pointer and ownership flag, and forwards each setter or
 * query to Module1 only while that pointer is non-null; otherwise it returns zero or a fallback
 * value. Color is a float RGBA value that is copied into a native color on request. Most native
 * calls are followed by GC.KeepAlive(this), so the wrapper stays reachable until the call has
 * returned.
 */
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class BillboardChar : Primitive, System.IDisposable
    {
        /// <summary>
        /// Uses the defaults flg1 = false and flg2 = true.
        /// </summary>
        public BillboardChar(uint resolution, System.Guid guid)
            : this(resolution, false, true, guid)
        {
        }

        public unsafe BillboardChar(uint resolution, [MarshalAs(UnmanagedType.U1)] bool flg1, [MarshalAs(UnmanagedType.U1)] bool flg2, System.Guid guid)
        {
            // The pointer Module1.fma returns is stored in the inherited obj field as a Primitive
            // pointer, and play casts it back.
            this.obj = (zalvabexGfx.Primitive*) Module1.fma(resolution, flg1, flg2, guid);
            System.GC.KeepAlive(this);
        }

        public void play(string name)
        {
            this.play(name, false);
        }

        /// <summary>
        /// Does nothing when no native object is held.
        /// </summary>
        public unsafe void play(string name, [MarshalAs(UnmanagedType.U1)] bool flg)
        {
            if (this.obj != null)
            {
                // The name is copied into a UTF-8 buffer in COM task memory. That buffer is freed
                // as soon as fmb returns, so it is valid only for that call.
                System.IntPtr str = Marshal.StringToCoTaskMemUTF8(name);
                Module1.fmb((zalvabexGfx.BillboardChar*) this.obj, (sbyte*) str, flg);
                Marshal.FreeCoTaskMem(str);
            }
            System.GC.KeepAlive(this);
        }

        private void destroy() => this.releasePrimitive();

        /// <summary>
        /// Only an explicit Dispose (disposing = true) releases the primitive; Dispose(false)
        /// leaves it alone.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.destroy();
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Channels are floats; the byte constructors and fromByte map 0..255 onto 0..1.
    /// </summary>
    public struct Color
    {
        public float RChannel;
        public float GChannel;
        public float BChannel;
        public float AlphaChannel;

        /// <summary>
        /// Each byte is divided by 255, so 128 becomes about 0.502. Alpha is fixed at 1, fully
        /// opaque.
        /// </summary>
        public Color(byte _r, byte _g, byte _b)
        {
            this.RChannel = (float)(_r / (double)byte.MaxValue);
            this.GChannel = (float)(_g / (double)byte.MaxValue);
            this.BChannel = (float)(_b / (double)byte.MaxValue);
            this.AlphaChannel = 1f;
        }

        /// <summary>
        /// Copies the RGB channels of c and replaces only the alpha.
        /// </summary>
        public Color(Color c, float _a)
        {
            this.RChannel = c.RChannel;
            this.GChannel = c.GChannel;
            this.BChannel = c.BChannel;
            this.AlphaChannel = _a;
        }

        public Color(float _r, float _g, float _b, float _a)
        {
            this.RChannel = _r;
            this.GChannel = _g;
            this.BChannel = _b;
            this.AlphaChannel = _a;
        }

        /// <summary>
        /// Fills the native color the caller supplies through Module1.esy and returns that same
        /// pointer. The caller owns the storage.
        /// </summary>
        public unsafe zalvabexGfx.Color* toNativeColor(zalvabexGfx.Color* c)
        {
            Module1.esy(c, this.RChannel, this.GChannel, this.BChannel, this.AlphaChannel);
            return c;
        }

        public static Color White => new Color(1f, 1f, 1f, 1f);

        /// <summary>
        /// Unlike the three-byte constructor, alpha is scaled too, so _a = 255 gives 1 and _a = 0
        /// gives 0.
        /// </summary>
        public static Color fromByte(byte _r, byte _g, byte _b, byte _a)
        {
            Color color;
            color.RChannel = (float)(_r / (double)byte.MaxValue);
            color.GChannel = (float)(_g / (double)byte.MaxValue);
            color.BChannel = (float)(_b / (double)byte.MaxValue);
            color.AlphaChannel = (float)(_a / (double)byte.MaxValue);
            return color;
        }

        public static Color Gray => new Color(0.5f, 0.5f, 0.5f, 1f);
        public static Color Red => new Color(1f, 0.0f, 0.0f, 1f);
    }

    public partial class Cube : Primitive, System.IDisposable
    {
        /// <summary>
        /// Release goes to the inherited releasePrimitive; nothing happens when disposing is false.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.destroy();
        }

        private void destroy() => this.releasePrimitive();

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class DecalVolume : Primitive, System.IDisposable
    {
        /// <summary>
        /// Same pattern as Cube: an explicit Dispose hands release to releasePrimitive.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.destroy();
        }

        private void destroy() => this.releasePrimitive();

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class EmoteInstance : System.IDisposable
    {
        public EmoteInstance(string path)
        {
        }

        public void playTimeLine(string label)
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.destroy();
        }

        /// <summary>
        /// The emote holds no native object, so there is nothing to release.
        /// </summary>
        private void destroy()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// obj is the wrapped native texture, and deleteAsCreator decides whether Release also passes
    /// it to Module1.euc.
    /// </summary>
    public class Texture : System.IDisposable
    {
        public unsafe zalvabexGfx.Texture* obj;
        public bool deleteAsCreator;
        private bool managedResourceAttached;
        public string loadpath;
        
        /// <summary>
        /// Wraps an existing native texture without being its creator. A non-null pointer is passed
        /// to Module1.ese once per wrapper.
        /// </summary>
        public unsafe Texture(zalvabexGfx.Texture* t)
        {
            this.managedResourceAttached = false;
            this.deleteAsCreator = false;
            this.obj = t;
            if (t != null)
                Module1.ese((zalvabexGfx.GfxObject*) t);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Starts empty but marked as creator, so Release will also call euc once obj is set.
        /// </summary>
        public unsafe Texture()
        {
            this.managedResourceAttached = false;
            this.obj = null;
            this.deleteAsCreator = true;
        }

        /// <summary>
        /// The new wrapper shares the same native pointer and goes through the pointer constructor,
        /// so ese runs again and deleteAsCreator is false.
        /// </summary>
        public unsafe Texture makeNewReference() => new Texture(obj);

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isEqual(Texture t)
        {
            if (t == null)
                return false;
            else return t.obj == this.obj;
        }

        /// <summary>
        /// The pointer always goes to ffp, and also to euc when this wrapper is the creator.
        /// Clearing obj afterwards makes repeated calls do nothing.
        /// </summary>
        public unsafe void Release()
        {
            if (obj != null)
            {
                Module1.ffp((zalvabexGfx.GfxObject*) obj);
                if (this.deleteAsCreator)
                    Module1.euc((zalvabexGfx.GfxObject*) this.obj);
                this.obj = null;
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs the same steps as Release.
        /// </summary>
        public unsafe void Delete()
        {
            if (obj != null)
            {
                Module1.ffp((zalvabexGfx.GfxObject*) obj);
                if (this.deleteAsCreator)
                    Module1.euc((zalvabexGfx.GfxObject*) this.obj);
                this.obj = null;
            }

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 0 when no native object is held. The native uint is cast to int, so values above
        /// int.MaxValue would come back negative.
        /// </summary>
        public unsafe int getWidth()
        {
            if (obj == null)
                return 0;
            uint num = Module1.evp(obj);
            System.GC.KeepAlive(this);
            return (int) num;
        }

        public unsafe int getHeight()
        {
            if (obj == null)
                return 0;
            uint num = Module1.evn(obj);
            System.GC.KeepAlive(this);
            return (int) num;
        }

        /// <summary>
        /// Queries Module1.frj, a different call from getWidth's evp; it also returns 0 without a
        /// native object.
        /// </summary>
        public unsafe int getStoredWidth()
        {
            if (obj == null)
                return 0;
            uint storedWidth = Module1.frj(obj);
            System.GC.KeepAlive(this);
            return (int) storedWidth;
        }

        public unsafe int getStoredHeight()
        {
            if (obj == null)
                return 0;
            uint storedHeight = Module1.frk(obj);
            System.GC.KeepAlive(this);
            return (int) storedHeight;
        }

        /// <summary>
        /// Any value other than kBILINEAR maps to the native kNEREST filter.
        /// </summary>
        public unsafe void setMagFilter(TEXTUREFILTER f)
        {
            if (obj != null)
            {
                if (f == TEXTUREFILTER.kBILINEAR)
                    Module1.frn(obj, zalvabexGfx.Texture.FILTER.kBILINEAR);
                else
                    Module1.frn(obj, zalvabexGfx.Texture.FILTER.kNEREST);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same mapping as setMagFilter, applied through fro.
        /// </summary>
        public unsafe void setMinFilter(TEXTUREFILTER f)
        {
            if (obj != null)
            {
                if (f == TEXTUREFILTER.kBILINEAR)
                    Module1.fro(obj, zalvabexGfx.Texture.FILTER.kBILINEAR);
                else
                    Module1.fro(obj, zalvabexGfx.Texture.FILTER.kNEREST);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Makes the same two calls as setUWrap and setVWrap together. Any value other than kCLAMP
        /// becomes kREPEAT.
        /// </summary>
        public unsafe void setWrap(WRAPTYPE f)
        {
            if (obj != null)
            {
                Module1.frp(obj, f == WRAPTYPE.kCLAMP ? zalvabexGfx.WRAPTYPE.kCLAMP : zalvabexGfx.WRAPTYPE.kREPEAT);
                Module1.frq(this.obj, f == WRAPTYPE.kCLAMP ? zalvabexGfx.WRAPTYPE.kCLAMP : zalvabexGfx.WRAPTYPE.kREPEAT);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe void setUWrap(WRAPTYPE f)
        {
            if (obj != null)
            {
                Module1.frp(obj, f == WRAPTYPE.kCLAMP ? zalvabexGfx.WRAPTYPE.kCLAMP : zalvabexGfx.WRAPTYPE.kREPEAT);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe void setVWrap(WRAPTYPE f)
        {
            if (obj != null)
            {
                Module1.frq(obj, f == WRAPTYPE.kCLAMP ? zalvabexGfx.WRAPTYPE.kCLAMP : zalvabexGfx.WRAPTYPE.kREPEAT);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Uses frr, which setWrap does not call.
        /// </summary>
        public unsafe void setWWrap(WRAPTYPE f)
        {
            if (obj != null)
            {
                Module1.frr(obj, f == WRAPTYPE.kCLAMP ? zalvabexGfx.WRAPTYPE.kCLAMP : zalvabexGfx.WRAPTYPE.kREPEAT);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The int is cast straight to the native enum with no range check.
        /// </summary>
        public unsafe void setType(int type)
        {
            if (obj != null)
                Module1.frm(obj, (zalvabexGfx.TEXTURETYPE) type);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Cast value for value from the managed enum to the native TEXTUREUSAGE.
        /// </summary>
        public unsafe void setUsage(TEXTUREUSAGE usage)
        {
            if (obj != null)
                Module1.frv(obj, (zalvabexGfx.TEXTUREUSAGE) usage);
            System.GC.KeepAlive(this);
        }

        public unsafe void setCompress([MarshalAs(UnmanagedType.U1)] bool flg)
        {
            if (obj != null)
                Module1.frt(obj, flg);
            System.GC.KeepAlive(this);
        }

        public unsafe void setPremultiplied(PREMULTIPLIEDTYPE premultiplied)
        {
            if (obj != null)
                Module1.fru(obj, (zalvabexGfx.PremultipliedType) premultiplied);
            System.GC.KeepAlive(this);
        }
        
        public static void textureStoreJobDispatchAll()
        {
        }

        public static void textureStoreJobWaitQueuedJobFinished()
        {
        }

        /// <summary>
        /// Static and applies to no single texture, so it needs no native object.
        /// </summary>
        public static void forceReloadFileTextures() => Module1.fri();
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isSrgb()
        {
            bool flag;
            if (obj != null)
                flag = Module1.fpg(obj);
            else
                flag = false;
            System.GC.KeepAlive(this);
            return flag;
        }

        public unsafe void setSrgb([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (obj != null)
                Module1.ffd(obj, b);
            System.GC.KeepAlive(this);
        }

        public unsafe void setGenMipmap([MarshalAs(UnmanagedType.U1)] bool flg)
        {
            if (obj != null)
                Module1.frs(obj, flg);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// addRef passes obj to evf and removeRef passes it to euc. Calls must pair up by the
        /// caller's own rules; Release may also call euc for a creator.
        /// </summary>
        public unsafe void addRef()
        {
            if (obj != null)
                Module1.evf((zalvabexGfx.GfxObject*) obj);
            System.GC.KeepAlive(this);
        }

        public unsafe void removeRef()
        {
            if (obj != null)
                Module1.euc((zalvabexGfx.GfxObject*) obj);
            System.GC.KeepAlive(this);
        }

        public unsafe void reloadIfLoaded()
        {
            if (obj != null)
                Module1.frl(obj);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns -1000 when no native object is held; otherwise it returns the value Module1.fra
        /// gives for obj.
        /// </summary>
        public unsafe int getRef()
        {
            int num;
            if (obj == null)
            {
                num = -1000;
            }
            else
            {
                num = Module1.fra((zalvabexGfx.GfxObject*) obj);
            }

            System.GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// The native format is cast straight to the managed enum. kINVALID is returned when no
        /// native object is held.
        /// </summary>
        public unsafe TEXTUREFFORMAT getTextureFormat()
        {
            if (obj != null)
            {
                zalvabexGfx.TEXTUREFORMAT textureFormat = Module1.fpf(obj);
                System.GC.KeepAlive(this);
                return (TEXTUREFFORMAT) textureFormat;
            }

            System.GC.KeepAlive(this);
            return TEXTUREFFORMAT.kINVALID;
        }

        /// <summary>
        /// Disposing runs Release, so the ownership flag decides whether euc is called.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.Release();
        }

        /// <summary>
        /// SuppressFinalize follows the explicit release, so the runtime need not finalize an
        /// object that has already cleaned up.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
