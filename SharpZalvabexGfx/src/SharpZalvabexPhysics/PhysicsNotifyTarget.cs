/*
 * Pairs a managed notify target with a 16-byte native block that holds a GCHandle to it, so native
 * code can reach the managed object. The constructor allocates the handle first, then the block,
 * and passes both to Module1.efh. Dispose(true) releases the block through Module1.efq and then
 * frees the handle. The virtual on* methods are empty hooks for subclasses to override.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexPhysics
{
    /// <summary>
    /// The 16-byte native target: its first word, then the GCHandle of the managed target.
    /// </summary>
    unsafe public struct NativePhysicsNotifyTarget
    {
        public IntPtr vtable;
        public IntPtr managed;
    }

    public partial class PhysicsNotifyTarget : IDisposable
    {
        public unsafe NativePhysicsNotifyTarget* nativetgt;
        public GCHandle handle;
        
        public unsafe PhysicsNotifyTarget()
        {
            handle = GCHandle.Alloc(this);
            NativePhysicsNotifyTarget* allocated = (NativePhysicsNotifyTarget*)Module1.malloc(16);
            NativePhysicsNotifyTarget* created;
            try
            {
                // If malloc returned null, efh is skipped and nativetgt stays null, which destroy
                // tolerates.
                created = allocated != null ? Module1.efh(allocated, handle) : null;
            }
            catch
            {
                // If efh throws, the block goes to efq through the unwind helper before the
                // exception is rethrown.
                Module1.___CxxCallUnwindDelDtor(&Module1.efq, allocated);
                throw;
            }
            nativetgt = created;
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, neither the native block nor the handle is released here.
            if (disposing)
            {
                destroy();
            }
        }

        private unsafe void destroy()
        {
            if (nativetgt != null)
            {
                Module1.efq(nativetgt);
                nativetgt = null;
            }
            // The IsAllocated check keeps a second call from freeing the handle again.
            if (handle.IsAllocated)
            {
                handle.Free();
            }
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // Methods

        public virtual void onUpdate() { }
        public virtual void onStartContact(PhysicsNotifyTarget other, SharpZalvabexMath.Vector3 position, SharpZalvabexMath.Vector3 normal) { }
        public virtual void onContact(PhysicsNotifyTarget other, SharpZalvabexMath.Vector3 position, SharpZalvabexMath.Vector3 normal) { }
        public virtual void onEndContact(PhysicsNotifyTarget other, SharpZalvabexMath.Vector3 position, SharpZalvabexMath.Vector3 normal) { }
        public virtual void onDestroy() { }

    }

}
