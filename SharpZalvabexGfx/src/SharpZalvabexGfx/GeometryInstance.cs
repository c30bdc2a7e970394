/*
 * Wraps a native geometry instance. The constructor builds one from a cluster's mesh and a
 * material's native object when both are given. destroy passes it to DestroyGeometryInstance only
 * when this wrapper built it. Otherwise obj stays null, and boundaryInvalidate does nothing.
 */
using System;
using SharpZalvabexMath;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class GeometryInstance : IDisposable
    {
        public unsafe GeometryInstance(GeomCluster gc, MaterialInstance m)
        {
            obj = null;
            ownptr = false;
            if (gc != null && m != null)
            {
                // ownptr is set before construction, so it stays true even when faj returns null.
                // destroy's null check then skips the release.
                this.ownptr = true;
                zalvabexGfx.GeometryInstance* ptr = (zalvabexGfx.GeometryInstance*)Module1.faj(1264u);
                bool flag = false;
                zalvabexGfx.GeometryInstance* value;
                try
                {
                    if (ptr != null)
                    {
                        value = Module1.fah(ptr, gc.mesh, 0, 0L, m.obj);
                        flag = true;
                    }
                    else
                    {
                        value = null;
                        flag = true;
                    }
                }
                finally
                {
                    // flag is still false only when fah throws. In that case
                    // ___CxxCallUnwindDelDtor is called with fai and ptr while the exception
                    // propagates, and obj is never assigned.
                    if (!flag)
                    {
                        Module1.___CxxCallUnwindDelDtor(&Module1.fai, ptr);
                    }
                }
                obj = value;
            }
            GC.KeepAlive(this);
        }

        public unsafe void boundaryInvalidate()
        {
            if (obj != null)
            {
                Module1.fpa(obj);
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                destroy();
            }
        }

        private unsafe void destroy()
        {
            if (ownptr && obj != null)
            {
                Module1.DestroyGeometryInstance(obj, 1u);
            }
            // obj is cleared on every path, so a repeated Dispose finds it null and does nothing.
            obj = null;
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe zalvabexGfx.GeometryInstance* obj;

        private bool ownptr;
    }
}
