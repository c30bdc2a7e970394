using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class Grid : Primitive, IDisposable
    {
        /// <summary>
        /// fts runs only when disposing is true, that is, from Dispose().
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
