namespace icondlg
{
    /// <summary>
    /// What the symbol dialog hands back to VVSUIClass.Showicondlg.
    /// </summary>
    public static class GblVal
    {
        /// <summary>
        /// The host command that inserts the chosen symbol; empty after Cancel.
        /// </summary>
        public static string icondlgcommand = string.Empty;
    }
}
