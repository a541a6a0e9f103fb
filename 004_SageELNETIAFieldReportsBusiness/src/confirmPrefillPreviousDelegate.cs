namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// Asks the user whether the rows a section already has may be replaced by those of the previous field report.
    /// </summary>
    /// <returns>True to replace them</returns>
    public delegate bool confirmPrefillPreviousDelegate();
}
