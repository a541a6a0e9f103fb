using Sage.AOF;
using System;
using System.Data;
using System.Globalization;


namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// Fills in a precipitation or temperature unit when a nonzero reading is entered and no unit
    /// is set yet.
    /// </summary>
    public class UOMPrefillAgent : Sage.Business.AOF.EntityRulesAgent
    {

        //Defining the Settings Cooridinator bucket name and stores as private variables since 
        //the call SetSetting and GetSetting occur in a perpetual loop.

        private Sage.AOF.SettingsCoordinator sc; 
        /// <summary>
        /// Resource names are read once per agent instance and reused on every column change.
        /// </summary>
        private string settingsCoordinatorBucketName = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.UOMSettingsCoordinatorBucketName;
        private string precipitationUOMstore = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PrecipitationUOMStore;
        private string temperatureUOMstore = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.TemperatureUOMStore;
        
        #region Overridden Methods

        protected override void OnActivate()
        {

            sc= new SettingsCoordinator();
            // The bucket must be set before any Load, which happens in dataTable_ColumnChanged.
            sc.BucketName = settingsCoordinatorBucketName;
            
            base.dataTable.ColumnChanged += new DataColumnChangeEventHandler(dataTable_ColumnChanged);

        }

        //analyzes the data value entered in the system, to deteremine if UOM needs to be populated
        void dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == Constants.FieldReportWeatherSiteCondition.Precipitation)
            {
                //check the system data type for precipitation, if it is nonzero then determine the setting for the precipitation UOM
                if (e.ProposedValue != DBNull.Value && Convert.ToDouble(e.ProposedValue) != 0)
                {
                    //as an existing UOM for precipitation does not exist, determine the value from the setting otherwise populate the UOM
                    if ((e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM].ToString()).Length == 0)
                    {
                        //Call the Settings Coordinator to recall the last UOM used for precipitation
                        object precipitationUOM = sc.Load(this.precipitationUOMstore, typeof(string), true);
                        //if the value in the settings coordinator exists, populate the data store with it
                        if (precipitationUOM != null && precipitationUOM.ToString().Length > 0)
                        {
                            // A remembered unit takes precedence over the region default. This
                            // agent only loads the setting; it never saves one.
                            e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM] = precipitationUOM.ToString();
                        }
                            //if there is not an existing precipitation UOM, determine it from the culture
                        else
                        {
                            // Uses the region of the current culture at the time of the edit, so
                            // the same entry can get different units on differently configured
                            // machines.
                            if (RegionInfo.CurrentRegion.IsMetric)
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM] = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.CentimeterAbbreviation;
                            }
                            else
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM] = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.InchesAbbreviation;
                            }
                        }
                    }

                }
            }

            // Writing a UOM column raises ColumnChanged again for that column, which matches
            // neither branch, so there is no recursion.
            if (e.Column.ColumnName == Constants.FieldReportWeatherSiteCondition.Temperature)
            {
                //check the system data type for temperature, if it is nonzero determine the setting for the temperatur UOM
                if (e.ProposedValue != DBNull.Value && Convert.ToDouble(e.ProposedValue) != 0)
                {
                    //as an existing UOM for temperature does not exist, determine the value from the setting otherwise populate the UOM
                    if ((e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM].ToString()).Length == 0)
                    {
                        //Call the Settings Coordinator to recall the last UOM used for temperature
                        object temperatureUOM = sc.Load(this.temperatureUOMstore, typeof(string), true);
                        //if the value in the settings coordinator eixsts, populate the datatstore with it
                        if (temperatureUOM != null && temperatureUOM.ToString().Length > 0)
                        {
                            e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM] = temperatureUOM.ToString();
                        }
                            //if there is not an existing temperature UOM, determine it from the culture
                        else
                        {
                            if (RegionInfo.CurrentRegion.IsMetric)
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM] = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.CelsiusAbbreviation;
                            }
                            else
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM] = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.FahrenheitAbbreviation;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
