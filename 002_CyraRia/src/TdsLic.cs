/// <summary>
/// Holds two static boolean flags shared process-wide, both starting false.
/// </summary>
public static class TdsLic
    {
    public static bool LisansVar = false;
    public static bool IsDashBoardLicence = false;
    }
