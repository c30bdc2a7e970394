/*
 * Owns a pointer to a native zalvabexBase.Mutex that Module1.flh creates at construction, and
 * Dispose hands it to Module1.fli once.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexBase
{
    public partial class Mutex : IDisposable
    {
        public unsafe zalvabexBase.Mutex* obj;

        public unsafe Mutex()
        {
            obj = Module1.flh();
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // destroy runs on both paths, so cleanup does not depend on disposing.
            if (disposing)
            {
                destroy();
                return;
            }
            destroy();
        }

        private unsafe void destroy()
        {
            // Setting obj to null after the release makes a second Dispose a no-op, so the same
            // pointer is never passed to fli twice.
            if (obj != null)
            {
                Module1.fli(obj);
                obj = null;
            }
            // KeepAlive keeps this object reachable until the native call has returned.
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
