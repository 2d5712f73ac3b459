namespace melveLia.pSystemClr
{
    /// <summary>
    /// Trace lines for the debugger output.
    /// </summary>
    public static class Debug
    {
        public static void WriteLine(string text)
        {
            System.Diagnostics.Debug.WriteLine(text);
        }
    }
}
