namespace LinradIcomNetworkCom;

static class ApplicationConfiguration
{
    /// <summary>
    ///  Initializes the application configuration.
    /// </summary>
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        // Must be called before the first window is created; later calls throw.
        Application.SetCompatibleTextRenderingDefault(false);
#if NET
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
    }
}
