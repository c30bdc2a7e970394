/*
 * Lets native code drive managed tasks through static callbacks: each on* method receives an
 * opaque pointer made from a GCHandle, turns it back into the handle with FromIntPtr, casts the
 * target to Task and calls the matching virtual method. Subclasses override the six virtual hooks,
 * whose base versions do nothing. The handle behind that pointer must still be allocated whenever
 * a callback arrives, because FromIntPtr on a freed handle is invalid.
 */
using System;
using SharpZalvabexMath;

namespace SharpZalvabexBase
{
 
    unsafe public struct subTask
    {
        public IntPtr managed;
    }
    public partial class Task
    {

        unsafe public subTask* obj;

        public System.Runtime.InteropServices.GCHandle handle;

        unsafe public static void onInitialize(void* managed)
        {
            IntPtr nt = new IntPtr(managed);

            System.Runtime.InteropServices.GCHandle thishandle =
                System.Runtime.InteropServices.GCHandle.FromIntPtr(nt);

            // The cast throws InvalidCastException if the handle targets something other than a
            // Task, and none of these callbacks catch exceptions.
            Task p = (Task)thishandle.Target;
            p.initialize();
        }

        unsafe public static void onFinalize(void* managed)
        {
            IntPtr nt = new IntPtr(managed);

            System.Runtime.InteropServices.GCHandle thishandle =
                System.Runtime.InteropServices.GCHandle.FromIntPtr(nt);

            Task p = (Task)thishandle.Target;
            p.finalize();
        }
        unsafe public static void onStartFixedUpdate(void* managed, float delta)
        {
            IntPtr nt = new IntPtr(managed);

            System.Runtime.InteropServices.GCHandle thishandle =
                System.Runtime.InteropServices.GCHandle.FromIntPtr(nt);

            Task p = (Task)thishandle.Target;
            p.startFixedUpdate(delta);

        }

        unsafe public static void onAfterAnimate(void* managed, float delta)
        {
            IntPtr nt = new IntPtr(managed);

            System.Runtime.InteropServices.GCHandle thishandle =
                System.Runtime.InteropServices.GCHandle.FromIntPtr(nt);

            Task p = (Task)thishandle.Target;
            p.afterAnimate(delta);

        }
        unsafe public static void onAfterSimulate(void* managed, float delta)
        {
            IntPtr nt = new IntPtr(managed);

            System.Runtime.InteropServices.GCHandle thishandle =
                System.Runtime.InteropServices.GCHandle.FromIntPtr(nt);

            Task p = (Task)thishandle.Target;
            p.afterSimulate(delta);

        }


        /// <summary>
        /// update receives elapsed while the fixed-update path receives delta; each value is
        /// forwarded exactly as native code supplies it.
        /// </summary>
        unsafe public static void onUpdate(void* managed, float elapsed)
        {
            IntPtr nt = new IntPtr(managed);

            System.Runtime.InteropServices.GCHandle thishandle =
                System.Runtime.InteropServices.GCHandle.FromIntPtr(nt);

            Task p = (Task)thishandle.Target;
            p.update(elapsed);
        }

        virtual public void initialize()
        {

        }

        /// <summary>
        /// An ordinary virtual method, not the C# destructor; it runs only when native code calls
        /// onFinalize.
        /// </summary>
        virtual public void finalize()
        {

        }

        virtual public void update(float elapsed)
        {

        }

        virtual public void startFixedUpdate(float delta)
        {

        }


        virtual public void afterAnimate(float elapsed)
        {


        }
        virtual public void afterSimulate(float elapsed)
        {


        }


    }
}
