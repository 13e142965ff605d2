/*
 * Carries the single lot number to look up.
 */
namespace CyraRia.WinSvc.Model
{
    public class LotInfoRequest
    {
        public string LotNo { get; set; }
    }
}
