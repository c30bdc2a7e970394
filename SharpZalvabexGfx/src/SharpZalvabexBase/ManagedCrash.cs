namespace SharpZalvabexBase
{
    /// <summary>
    /// Has no access modifier, so the class is internal to this assembly.
    /// </summary>
    class ManagedCrash
    {
        /// <summary>
        /// Writes an exception that a managed callback threw to standard error, so that it does not
        /// escape into the native caller.
        /// </summary>
        internal static void report(System.Exception e)
        {
            System.Console.Error.WriteLine(e.ToString());
        }
    }
}
