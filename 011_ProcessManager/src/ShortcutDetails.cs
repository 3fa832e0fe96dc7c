namespace ProcessManager
{
    /// <summary>
    /// Defines the information relevant for a shortcut on the system. The
    /// structure may be used to create or edit a shortcut.
    /// </summary>
    public struct ShortcutDetails
    {
        /// <summary>
        /// Name of shortcut without the trailing "lnk" extension.
        /// </summary>
        public string Name;

        /// <summary>
        /// Full path and name of the file that will be referenced by the
        /// shortcut when opened, including the trailing "exe" extension.
        /// </summary>
        public string Target;

        /// <summary>
        /// Full path of where the shortcut will be saved, without the shortcut
        /// name.
        /// </summary>
        public string ShortcutPath;

        /// <summary>
        /// Text that will be displayed in the status bar for the shortcut 
        /// target. This is analogous to the description entered by a user 
        /// when created a shortcut manually.
        /// </summary>
        public string Description;
    }

}
