/*
 * Holds a native LocalLight pointer in obj and releases it through Module1.euc on an explicit
 * Dispose; destroy then sets obj to null, so a later Dispose skips the release.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class LocalLight : IDisposable
    {
        /// <summary>
        /// destroy runs only when disposing is true, that is, from Dispose().
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                destroy();
            }
        }

        private unsafe void destroy()
        {
            if (obj != null)
            {
                // The cast to GfxObject matches how Framebuffer and GameView pass their pointers
                // to euc on release.
                Module1.euc((zalvabexGfx.GfxObject*)obj);
                obj = null;
            }
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe zalvabexGfx.LocalLight* obj;
    }
}
