using SharpZalvabexMath;
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class LineCube : Primitive, IDisposable
    {
        /// <summary>
        /// ftt runs only when disposing is true, that is, from Dispose().
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ftt();
            }
        }

        private void ftt() => releasePrimitive();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
