namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// The answer of stiConnect to the report designer: the command it ran, whether it succeeded,
    /// a notice, and the error text when it failed.
    /// </summary>
    public class StiResult
    {
        public bool HataVar { get; set; }

        public string HataMesaj { get; set; }

        public StiCommandJson command { get; set; }

        public string Notice { get; set; }

        public bool Success { get; set; }
    }
}
