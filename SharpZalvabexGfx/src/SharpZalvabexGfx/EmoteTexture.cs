/*
 * Keeps an Instance and a TargetFramebuffer, both left null by the constructor, and follows the
 * disposable pattern: Dispose() calls Dispose(true), which runs destroy, and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public class EmoteTexture : IDisposable
    {
        public EmoteTexture(string path, GameView gv, int width, int height)
        {
            Instance = null;
            TargetFramebuffer = null;
        }

        public EmoteInstance Instance;

        public Framebuffer TargetFramebuffer;

        private void destroy()
        {
        }

        public void createCommand(InternalCommandBuffer icb)
        {
        }

        /// <summary>
        /// Cleanup runs only when disposing is true, which only the public Dispose below passes.
        /// </summary>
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
            // Reached only when Dispose(true) returns without throwing.
            GC.SuppressFinalize(this);
        }
    }
}
