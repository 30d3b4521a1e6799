namespace scm
{
    /// <summary>
    /// Window message numbers, as NativeMethods.MessageHandler receives them. No member is read.
    /// </summary>
    public enum WM
    {
    }
}
