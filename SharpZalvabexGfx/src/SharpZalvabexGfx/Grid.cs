using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class Grid : Primitive, IDisposable
    {
        /// <summary>
        /// fts runs only when A_0 is true, that is, from Dispose().
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                fts();
            }
        }

        private void fts() => releasePrimitive();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
