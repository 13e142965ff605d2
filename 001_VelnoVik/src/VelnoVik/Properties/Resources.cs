namespace VelnoVik.Properties
{
    /// <summary>
    /// The tool's resources. The one accessor the form names (HTBKLON2LA, read only by the unused
    /// helper GetResourceObject) names a resource the first commit does not hold, so it gives none.
    /// </summary>
    internal static class Resources
    {
        internal static object HTBKLON2LA()
        {
            return null;
        }
    }
}
