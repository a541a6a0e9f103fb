/*
 * Fills in primary key values for rows created in the table an agent is attached to. On activation
 * the generator agent checks the table's primary key. If the key is a single column, it hooks
 * TableNewRow. A column with MaxLength 36 gets a new GUID string for each row, and a double column
 * gets the next number from KeyFactoryService. Any other key shape leaves keyColumn empty and
 * attaches no handler.
 */
namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    using System;
    using System.Data;
    using Sage.AOF;
    using Sage.Business.AOF;
    using Sage.Business.ELNETIA;
    using Sage.ELNETIA.FieldReportsBusiness.Properties;
    using Sage.ELNETIA.FieldReportsBusiness.Services;
    using Sage.Data.AOF;
    using Sage.Data.ELNETIA;
    using Sage.FieldReports.Entities;

    public class FieldReportTableUpdateAgent : EntityRulesAgent
    {
        protected override void OnActivate()
        {
        }

        private void _CheckForEmptyFRID(DataRow row)
        {
        }
    }

    internal class PrimaryKeyGuidGeneratorAgent : EntityRulesAgent
    {
        /// <summary>
        /// 36 is the length of Guid.ToString() in its default form, 32 hex digits plus four
        /// hyphens. The key column is therefore recognised as a GUID column by its length alone,
        /// whatever its data type.
        /// </summary>
        private const int guidLength = 36;
        private const int keyfactoryMaxLength = 10;
        private string keyColumn = "";

        protected override void OnActivate()
        {
            if (1 == dataTable.PrimaryKey.Length)
            {
                var pk = dataTable.PrimaryKey[0];

                if (null != pk)
                {
                    if (guidLength == pk.MaxLength)
                    {
                        keyColumn = pk.ColumnName;
                        dataTable.TableNewRow += dataTable_TableNewRow;
                    }
                    // .NET  KeyFactory
                    // If we have a double primary key, the key from the .NET keyfactory will fill this column.
                    else if ((typeof(double) == pk.DataType))
                    {
                        keyColumn = pk.ColumnName;
                        dataTable.TableNewRow += dataTable_TableNewRowForKeyFactory;
                    }
                }
            }
        }

        private void dataTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row[keyColumn] = Guid.NewGuid().ToString();
        }

        // .NET KeyFactory
        private void dataTable_TableNewRowForKeyFactory(object sender,
                                                        DataTableNewRowEventArgs e)
        {
            var pKeyFactoryService = new KeyFactoryService();
            // A new service and working set are created for every row, and the number is drawn for
            // the PJDocument resource.
            e.Row[keyColumn] = pKeyFactoryService.GetNextId(Resources.PJDocument, new WorkingSet());
        }
    }
}
