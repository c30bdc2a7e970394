/*
 * Brackets code with native performance-meter periods: constructing an AutoPeriod calls begin,
 * which returns the native period pointer, and Dispose passes that pointer to end, so a using
 * block marks one timed region.
 */
using SharpZalvabexGfx;
using System;

namespace SharpZalvabexBase.PerformanceMeter
{
    public partial class PerformanceMeter
    {
        private static void end(IntPtr p)
        {
            unsafe
            {
                zalvabexBase.PerformanceMeter.end((void*)p);
            }
        }

        /// <summary>
        /// Begins a native period with the name and colour; the pointer returned is handed to end.
        /// </summary>
        private static IntPtr begin(string name, System.Drawing.Color color)
        {
            // The UTF-8 copy is freed in the finally block as soon as begin returns, so the native
            // side cannot use the name pointer after that.
            IntPtr str = System.Runtime.InteropServices.Marshal.StringToCoTaskMemUTF8(name);
            try
            {
                unsafe
                {
                    return (IntPtr)zalvabexBase.PerformanceMeter.begin((sbyte*)str, (uint)color.ToArgb());
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(str);
            }
        }

        public static void showCpu(bool flg)
        {
        }



        public class AutoPeriod : IDisposable
        {
            public IntPtr NativePtr = System.IntPtr.Zero;


            public AutoPeriod(string name)
            {
                NativePtr=PerformanceMeter.begin(name,System.Drawing.Color.Red);
            }

            protected virtual void Dispose(bool disposing)
            {
                // Only explicit disposal ends the period; AutoPeriod has no finalizer, so an
                // instance that is never disposed never calls end.
                if (disposing)
                    end(NativePtr);

            }


            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

        }


    }
}
