/*
 * Runs managed closure code reached through a raw pointer. A subclass overrides Execute, and
 * InvokeFromPointer turns a GCHandle pointer back into the Job, runs it, and passes any exception
 * to ManagedCrash.report. Disposing frees the native block if one is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SharpZalvabexBase
{
    unsafe public struct nativeJob
    {
        public System.IntPtr managed;
    }

    /// <summary>
    /// just a base class for closure code to run.
    /// </summary>
    public partial class Job : System.IDisposable
    {
        private unsafe nativeJob* native;

        public static unsafe void InvokeFromPointer(void* ptr)
        {
            // The pointer must come from a still-allocated GCHandle whose target is a Job. The
            // lookup and cast happen before the try, so a failure here is not reported through
            // ManagedCrash.
            var handle = System.Runtime.InteropServices.GCHandle.FromIntPtr((System.IntPtr)ptr);
            Job job = (Job) handle.Target;
            try
            {
                job.Execute();
            }
            catch (System.Exception e)
            {
                ManagedCrash.report(e);
            }
        }

        /// <summary>
        /// The base does nothing; subclasses put their work here.
        /// </summary>
        public virtual void Execute()
        {
        }

        public unsafe Job()
        {
            this.native = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.destroy();
            }
        }

        /// <summary>
        /// Setting native to null after the free makes a second Dispose skip FreeMemory.
        /// </summary>
        private unsafe void destroy()
        {
            if (this.native != null)
            {
                Module1.FreeMemory(this.native);
                this.native = null;
            }
            System.GC.KeepAlive(this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
