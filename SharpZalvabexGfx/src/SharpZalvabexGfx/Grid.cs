using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class Grid : Primitive, IDisposable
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

        private void destroy() => releasePrimitive();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
