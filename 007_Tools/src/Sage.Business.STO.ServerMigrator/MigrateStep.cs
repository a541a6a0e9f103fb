using System;
using System.Collections.Generic;
using System.IO;

//CS1591: Missing comments for Public visible type
#pragma warning disable 1591
namespace Sage.Business.STO.ServerMigrator
{
    #region Migration Steps

    /// <summary>
    /// an Enum for the the steps to be carried out by the powerBUILDER wizard 
    /// </summary>
    public enum MigrateStep
    {
        /// <summary> Dictionary files </summary>
        DictionaryFiles = 1,

        /// <summary> Custom fields </summary>
        CustomFields,

        /// <summary> Formula files </summary>
        FormulaFiles,

        /// <summary> Inquiry file </summary>
        InquiryFiles,

        /// <summary> Report files </summary>
        ReportFiles,

        /// <summary> Custom Reports </summary>
        CustomReports,

        /// <summary> Global File Update </summary>
        GlobalFiles,

        /// <summary> Upgrade Task Security </summary>
        UpgradeTaskSecurity,

        /// <summary> Syncronize Report Security </summary>
        SynchronizeReportsSecurity,

        /// <summary> Syncronize Inquiry Security </summary>
        SynchronizeInquiriesSecurity,

        /// <summary> Migration is complete </summary>
        FinalStepCompleted,
    }

    #endregion //Migration Steps


    #region Progress Event Handlers

    /// <summary>
    /// progress event delegate - declaration only; Wizard has implemtation
    /// </summary>
    /// <description> 
    /// Wizard has implemtation of this event. the MigrateGlobal
    /// has the handler, which is gotten from the parent object.
    /// </description>
    public delegate void ProgressUpdateEventHandler(object sender,
        ProgressUpdateEventArgs e);

    #endregion //Progress Event Handlers
}
