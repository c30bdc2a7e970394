/*
 * Holds a material's shader, blending, render-state, cull, fill-mode and line-width settings
 * together with a native uniform buffer, which is exposed as an IntPtr and released through the
 * dispose pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class ICBMaterial : IDisposable
    {
        public Shader _shader;
        public BlendInfo Blending;
        public StateInfo RenderState;
        public CullType _cull;
        public PolygonMode FillMode;
        public float _lineWidth;
        public unsafe sbyte* _materialUniform;
        public unsafe IntPtr MaterialUniform
        {
            get
            {
                // A null _materialUniform yields IntPtr.Zero.
                return new IntPtr(_materialUniform);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native cleanup runs only when disposing is true.
            if (disposing)
                destroy();
        }

        /// <summary>
        /// Frees the buffer at most once, because nulling the pointer after FreeMemory makes any
        /// repeated Dispose call skip the free.
        /// </summary>
        private unsafe void destroy()
        {
            if (_materialUniform != null)
            {
                Module1.FreeMemory(_materialUniform);
                _materialUniform = null;
            }
            // Keeps this object reachable until the native free has finished.
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
