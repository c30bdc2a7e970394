using SharpZalvabexMath;
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class GeomCluster : IDisposable
    {
        /// <summary>
        /// destroy runs only on an explicit Dispose; mesh and submesIndex are left untouched here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                destroy();
            }
        }

        /// <summary>
        /// The cluster does not own mesh, so there is nothing to release.
        /// </summary>
        private void destroy()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe zalvabexGfx.geomInfo* mesh;

        public int submesIndex;
    }
}
