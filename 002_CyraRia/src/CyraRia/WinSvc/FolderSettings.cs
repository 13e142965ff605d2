namespace CyraRia.WinSvc
{
    /// <summary>
    /// The folders that EntegrasyonLib's XML exports (work orders, technical controls, production
    /// ends: src/EntegrasyonLib.Helpers.cs) write their ".usp" files to, from the program's appSettings
    /// (OutputFolder, EwayFolder); "" where a setting is absent.
    /// </summary>
    public class FolderSettings
    {
        public static FolderSettings Current { get; } = new FolderSettings();

        // The folder the exports go to.
        public string OutputFolder
        {
            get { return LorvilioLibSrv.GetApplicationSettings("OutputFolder", ""); }
        }

        // The folder the exports marked for e-way only go to.
        public string EwayFolder
        {
            get { return LorvilioLibSrv.GetApplicationSettings("EwayFolder", ""); }
        }
    }
}
