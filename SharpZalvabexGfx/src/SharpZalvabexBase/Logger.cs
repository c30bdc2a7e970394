/*
 * Declares a native struct holding a managed pointer and a Logger base class whose output does
 * nothing until a subclass overrides it.
 */
using System;


namespace SharpZalvabexBase
{
    unsafe public struct nativeLogger
    {
        public IntPtr managed;


    }


    public class Logger
    {
        unsafe public nativeLogger* ptr;

        public System.Runtime.InteropServices.GCHandle handle;

        virtual public void output(uint type, string msg)
        {


        }


    }
}
