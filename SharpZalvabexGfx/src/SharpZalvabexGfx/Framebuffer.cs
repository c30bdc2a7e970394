/*
 * Wraps a native framebuffer pointer. The constructor calls evf on it as a GfxObject, and destroy
 * calls euc on it, so each wrapper pairs those two calls over its life.
 */
using System;
using SharpZalvabexBase;
using SharpZalvabexMath;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public class Framebuffer : IDisposable
    {
        public unsafe Framebuffer(zalvabexGfx.Framebuffer* fb)
        {
            _obj = fb;
            Module1.evf((zalvabexGfx.GfxObject*)fb);
            GC.KeepAlive(this);
        }

        private unsafe void destroy()
        {
            if (_obj != null)
            {
                Module1.euc((zalvabexGfx.GfxObject*)_obj);
            }
            // _obj is cleared, so a repeated Dispose fails the null check and skips euc.
            _obj = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Calls evl on the native pointer before Dispose; Dispose then runs destroy, which calls
        /// euc and clears _obj. A null argument is ignored.
        /// </summary>
        public static void releaseTemporaryFramebuffer(Framebuffer fb)
        {
            unsafe
            {
                if (fb != null)
                {
                    Module1.evl(fb._obj);
                    fb.Dispose();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                destroy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe zalvabexGfx.Framebuffer* _obj;
    }
}
