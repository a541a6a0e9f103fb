/*
 * Holds one field report in memory as a typed ADO.NET DataSet: a FieldReport header table plus
 * thirteen detail tables, each with fixed, typed columns. The constructor runs InitClass, which
 * creates the fourteen tables, adds them to Tables, and then adds ten relations. Nine of these tie
 * detail tables to the header through FRID, and one ties FieldReportSubcontractorHoursWorked to
 * FieldReportSubcontractor through SUBID. Every relation is built without constraints, so the
 * relations serve only for navigation and never reject orphan rows or cascade deletes. Typed row
 * classes read values through the DataColumn fields cached by their table, and the event argument
 * classes pair such a row with a DataRowAction.
 */
namespace Sage.FieldReports.Entities {
    
    
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Header table. It must exist before any relation is built, because all nine header
        /// relations read FRIDColumn from it. The FieldReport property hands out this same
        /// instance, so rows added through the property are the rows the relations navigate.
        /// </summary>
        private FieldReportDataTable tableFieldReport;
        
        /// <summary>
        /// Detail table that FK_FieldReportEquipment_FieldReport links to the header by matching
        /// EQFRID to FRID. A header with FRID 7 therefore finds, as children, the equipment rows
        /// whose EQFRID is 7.
        /// </summary>
        private FieldReportEquipmentDataTable tableFieldReportEquipment;
        
        /// <summary>
        /// Detail table that FK_FieldReportEvent_FieldReport links to the header through EVFRID.
        /// Its EVEQUIP and EVEQDES columns are plain text and are not related to the equipment
        /// table.
        /// </summary>
        private FieldReportEventDataTable tableFieldReportEvent;
        
        /// <summary>
        /// Detail table that FK_FieldReportExtraWorkOrderChangeOrder_FieldReport links to the
        /// header through EXFRID.
        /// </summary>
        private FieldReportExtraWorkOrderChangeOrderDataTable tableFieldReportExtraWorkOrderChangeOrder;
        
        /// <summary>
        /// Detail table that FK_FieldReportJournalEntry_FieldReport links to the header through
        /// JFRID. Its stamp columns are spelled JSTAMP, JDSTAMP and JTSTAMP, not with the STMP
        /// suffix that most other tables use.
        /// </summary>
        private FieldReportJournalEntryDataTable tableFieldReportJournalEntry;
        
        /// <summary>
        /// Detail table that FK_FieldReportLabor_FieldReport links to the header through LFRID.
        /// Like the journal table, it names its stamp columns with STAMP.
        /// </summary>
        private FieldReportLaborDataTable tableFieldReportLabor;
        
        /// <summary>
        /// Detail table that FK_FieldReportMaterial_FieldReport links to the header through MTFRID.
        /// </summary>
        private FieldReportMaterialDataTable tableFieldReportMaterial;
        
        /// <summary>
        /// Sits in the middle of a two-level chain. It is a child of the header through SFRID and
        /// the parent of the hours-worked table through SUBID. Code that walks from a header down
        /// to hours must therefore follow both relations in turn.
        /// </summary>
        private FieldReportSubcontractorDataTable tableFieldReportSubcontractor;
        
        /// <summary>
        /// Not linked to the header directly. Its only relation runs from SHSUBID to the
        /// subcontractor's SUBID, so the report a row belongs to is found through the parent
        /// subcontractor's SFRID.
        /// </summary>
        private FieldReportSubcontractorHoursWorkedDataTable tableFieldReportSubcontractorHoursWorked;
        
        /// <summary>
        /// No relation touches this table, so GetChildRows on a header row never returns visitors.
        /// They must be found by value, for example FieldReportVisitor.Select("VSFRID = 7") for the
        /// header whose FRID is 7.
        /// </summary>
        private FieldReportVisitorDataTable tableFieldReportVisitor;
        
        /// <summary>
        /// Detail table that FK_FieldReportWeatherSiteCondition_FieldReport links to the header
        /// through WTFRID. Its typed row class is FieldReportWeatherSiteConditionRow.
        /// </summary>
        private FieldReportWeatherSiteConditionDataTable tableFieldReportWeatherSiteCondition;
        
        /// <summary>
        /// Detail table that FK_FieldReportWorkActivitiesAndProgress_FieldReport links to the
        /// header through WRFRID.
        /// </summary>
        private FieldReportWorkActivitiesAndProgressDataTable tableFieldReportWorkActivitiesAndProgress;
        
        /// <summary>
        /// No relation is added for this table. Its rows refer to a header only through the PRFRID
        /// value, which callers must match themselves.
        /// </summary>
        private FieldReportPayrollTimeDataTable tableFieldReportPayrollTime;
        
        /// <summary>
        /// Has no relation to any other table. Its key is the three columns DID, DCTYPE and DSEQ
        /// together, not a single ID column.
        /// </summary>
        private PJDocumentContactDataTable tablePJDocumentContact;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FieldReportDataSet() {
            // BeginInit and EndInit bracket the schema setup so that the tables and relations are
            // built as one initialization. The constructor returns only after EndInit, so callers
            // always receive a DataSet with its full schema.
            this.BeginInit();
            // The typed table properties below return fields that only InitClass assigns. Until
            // this call runs, FieldReport and every other table property would return null.
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the instance that InitClass created and registered. base.Tables["FieldReport"]
        /// and this property therefore give the same object. Browsable(false) keeps the table out
        /// of designer property grids.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportDataTable FieldReport {
            get {
                // Returns the stored field directly with no lazy creation. This works because the
                // constructor has already filled every table field.
                return this.tableFieldReport;
            }
        }
        
        /// <summary>
        /// Enumerating this table yields DataRow-typed items whose runtime type is
        /// FieldReportEquipmentRow, because the table's NewRowFromBuilder builds that type. A cast
        /// recovers the typed row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportEquipmentDataTable FieldReportEquipment {
            get {
                return this.tableFieldReportEquipment;
            }
        }
        
        /// <summary>
        /// For a header row h, h.GetChildRows("FK_FieldReportEvent_FieldReport") returns the rows
        /// here whose EVFRID equals h's FRID. An empty array comes back when none match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportEventDataTable FieldReportEvent {
            get {
                return this.tableFieldReportEvent;
            }
        }
        
        /// <summary>
        /// Child rows are reachable from a header through
        /// FK_FieldReportExtraWorkOrderChangeOrder_FieldReport. In the other direction,
        /// GetParentRow on one of these rows returns the header, or null when no header has a
        /// matching FRID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportExtraWorkOrderChangeOrderDataTable FieldReportExtraWorkOrderChangeOrder {
            get {
                return this.tableFieldReportExtraWorkOrderChangeOrder;
            }
        }
        
        /// <summary>
        /// Journal rows of a header are reachable with GetChildRows and the relation named
        /// FK_FieldReportJournalEntry_FieldReport.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportJournalEntryDataTable FieldReportJournalEntry {
            get {
                return this.tableFieldReportJournalEntry;
            }
        }
        
        /// <summary>
        /// Labor rows of a header are reachable with GetChildRows and the relation named
        /// FK_FieldReportLabor_FieldReport. Their hours columns can be totaled per header with
        /// Compute, filtered on LFRID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportLaborDataTable FieldReportLabor {
            get {
                return this.tableFieldReportLabor;
            }
        }
        
        /// <summary>
        /// Material rows of a header are reachable with GetChildRows and the relation named
        /// FK_FieldReportMaterial_FieldReport.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportMaterialDataTable FieldReportMaterial {
            get {
                return this.tableFieldReportMaterial;
            }
        }
        
        /// <summary>
        /// Besides being a child of the header, each row here is the parent of hours rows through
        /// FK_FieldReportSubcontractorHoursWorked_FieldReportSubcontractor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportSubcontractorDataTable FieldReportSubcontractor {
            get {
                return this.tableFieldReportSubcontractor;
            }
        }
        
        /// <summary>
        /// Rows here have no relation to the header. Finding the report they belong to takes
        /// GetParentRow to reach the subcontractor, then that row's SFRID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportSubcontractorHoursWorkedDataTable FieldReportSubcontractorHoursWorked {
            get {
                return this.tableFieldReportSubcontractorHoursWorked;
            }
        }
        
        /// <summary>
        /// Rows here are not reachable by any relation. Filter on VSFRID to collect a header's
        /// visitors.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportVisitorDataTable FieldReportVisitor {
            get {
                return this.tableFieldReportVisitor;
            }
        }
        
        /// <summary>
        /// Weather rows of a header are reachable with GetChildRows and the relation named
        /// FK_FieldReportWeatherSiteCondition_FieldReport.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportWeatherSiteConditionDataTable FieldReportWeatherSiteCondition {
            get {
                return this.tableFieldReportWeatherSiteCondition;
            }
        }
        
        /// <summary>
        /// Work activity rows of a header are reachable with GetChildRows and the relation named
        /// FK_FieldReportWorkActivitiesAndProgress_FieldReport.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportWorkActivitiesAndProgressDataTable FieldReportWorkActivitiesAndProgress {
            get {
                return this.tableFieldReportWorkActivitiesAndProgress;
            }
        }
        
        /// <summary>
        /// Payroll rows are tied to a header only by the PRFRID value. Selecting them means
        /// filtering, for example Select("PRFRID = 7").
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public FieldReportPayrollTimeDataTable FieldReportPayrollTime {
            get {
                return this.tableFieldReportPayrollTime;
            }
        }
        
        /// <summary>
        /// Contact rows carry their own three-part key and several ID columns, but no relation
        /// links them to the field report tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public PJDocumentContactDataTable PJDocumentContact {
            get {
                return this.tablePJDocumentContact;
            }
        }
        
        /// <summary>
        /// The order here matters. Every table is created and added to Tables before any relation
        /// is built. Relations.Add accepts a relation only when both its parent and child tables
        /// belong to this DataSet, and each DataRelation reads column fields that exist only once
        /// the tables are constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName is the name of the root element when the DataSet is written or read as
            // XML. Renaming it changes the shape of that XML.
            this.DataSetName = "FieldReportDataSet";
            // The Tables collection keeps the order of these Add calls. Tables[0] is FieldReport,
            // Tables[1] is FieldReportEquipment, and so on through Tables[13], which is
            // PJDocumentContact. Any code that reaches tables by index depends on this order.
            this.tableFieldReport = new FieldReportDataTable();
            // Adding the table sets its DataSet to this object, which the relations below require.
            // The Add would fail with a duplicate name if a table named "FieldReport" were already
            // present.
            base.Tables.Add(this.tableFieldReport);
            this.tableFieldReportEquipment = new FieldReportEquipmentDataTable();
            base.Tables.Add(this.tableFieldReportEquipment);
            this.tableFieldReportEvent = new FieldReportEventDataTable();
            base.Tables.Add(this.tableFieldReportEvent);
            this.tableFieldReportExtraWorkOrderChangeOrder = new FieldReportExtraWorkOrderChangeOrderDataTable();
            base.Tables.Add(this.tableFieldReportExtraWorkOrderChangeOrder);
            this.tableFieldReportJournalEntry = new FieldReportJournalEntryDataTable();
            base.Tables.Add(this.tableFieldReportJournalEntry);
            this.tableFieldReportLabor = new FieldReportLaborDataTable();
            base.Tables.Add(this.tableFieldReportLabor);
            this.tableFieldReportMaterial = new FieldReportMaterialDataTable();
            base.Tables.Add(this.tableFieldReportMaterial);
            this.tableFieldReportSubcontractor = new FieldReportSubcontractorDataTable();
            base.Tables.Add(this.tableFieldReportSubcontractor);
            this.tableFieldReportSubcontractorHoursWorked = new FieldReportSubcontractorHoursWorkedDataTable();
            base.Tables.Add(this.tableFieldReportSubcontractorHoursWorked);
            this.tableFieldReportVisitor = new FieldReportVisitorDataTable();
            base.Tables.Add(this.tableFieldReportVisitor);
            this.tableFieldReportWeatherSiteCondition = new FieldReportWeatherSiteConditionDataTable();
            base.Tables.Add(this.tableFieldReportWeatherSiteCondition);
            this.tableFieldReportWorkActivitiesAndProgress = new FieldReportWorkActivitiesAndProgressDataTable();
            base.Tables.Add(this.tableFieldReportWorkActivitiesAndProgress);
            this.tableFieldReportPayrollTime = new FieldReportPayrollTimeDataTable();
            base.Tables.Add(this.tableFieldReportPayrollTime);
            this.tablePJDocumentContact = new PJDocumentContactDataTable();
            base.Tables.Add(this.tablePJDocumentContact);
            // The final argument false means no constraints are created. No ForeignKeyConstraint
            // is put on EQFRID, so an equipment row with EQFRID 99 is accepted even when no header
            // has FRID 99, and deleting a header leaves its equipment rows in place.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportEquipment_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportEquipment.EQFRIDColumn}, false));
            // Both key columns, FRID and EVFRID, are double. DataRelation requires parent and
            // child columns of the same type, so changing either column's type would make this
            // constructor throw.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportEvent_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportEvent.EVFRIDColumn}, false));
            // Relation names must be unique within Relations. Adding a second relation with this
            // name would throw a duplicate name exception.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportExtraWorkOrderChangeOrder_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportExtraWorkOrderChangeOrder.EXFRIDColumn}, false));
            // Matching uses the stored double values. A JFRID of 5.0 pairs with FRID 5, but a
            // JFRID of 5.0001 pairs with nothing.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportJournalEntry_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportJournalEntry.JFRIDColumn}, false));
            // Nested is left false, so WriteXml writes the labor rows as sibling elements of the
            // header rows rather than inside them.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportLabor_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportLabor.LFRIDColumn}, false));
            // Because this relation adds no constraint, a material row may also be added before
            // its header exists. GetParentRow returns null for that row until a header with a
            // matching FRID is added.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportMaterial_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportMaterial.MTFRIDColumn}, false));
            // This relation is the first of the two levels that lead from a header down to
            // subcontractor hours.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportSubcontractor_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportSubcontractor.SFRIDColumn}, false));
            // Like the other header relations, this one only supports navigation and expressions
            // such as Parent(FK_FieldReportWeatherSiteCondition_FieldReport).FRJOB in a filter. It
            // does not validate WTFRID.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportWeatherSiteCondition_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportWeatherSiteCondition.WTFRIDColumn}, false));
            // This is the last of the nine relations whose parent is the header's FRID.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportWorkActivitiesAndProgress_FieldReport", new global::System.Data.DataColumn[] {
                        this.tableFieldReport.FRIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportWorkActivitiesAndProgress.WRFRIDColumn}, false));
            // This is the only relation whose parent is not the header. SUBID on
            // FieldReportSubcontractor pairs with SHSUBID on the hours table, and both are double.
            // Because no constraint is created, hours rows that point to a missing subcontractor
            // stay in the table.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FieldReportSubcontractorHoursWorked_FieldReportSubcontractor", new global::System.Data.DataColumn[] {
                        this.tableFieldReportSubcontractor.SUBIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFieldReportSubcontractorHoursWorked.SHSUBIDColumn}, false));
        }
        
        /// <summary>
        /// Handler signature for equipment row notifications. The argument carries the changed
        /// FieldReportEquipmentRow and the DataRowAction, such as Add, Change or Delete.
        /// </summary>
        public delegate void FieldReportEquipmentRowChangeEventHandler(object sender, FieldReportEquipmentRowChangeEvent e);
        
        /// <summary>
        /// Handler signature for weather row notifications, with a
        /// FieldReportWeatherSiteConditionRow and the DataRowAction that was applied to it.
        /// </summary>
        public delegate void FieldReportWeatherSiteConditionRowChangeEventHandler(object sender, FieldReportWeatherSiteConditionRowChangeEvent e);
        
        public partial class FieldReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column, typed double. It cannot be null, must be unique, and is the parent
            /// column of all nine header relations.
            /// </summary>
            private global::System.Data.DataColumn columnFRID;
            
            /// <summary>
            /// Besides FRID, this is the only header column that rejects DBNull, so every header
            /// needs a job value before it can be added.
            /// </summary>
            private global::System.Data.DataColumn columnFRJOB;
            
            /// <summary>
            /// A nullable bool, so a row can hold true, false or DBNull. A check for false alone
            /// misses rows where the value was never set.
            /// </summary>
            private global::System.Data.DataColumn columnFRFIN;
            
            private global::System.Data.DataColumn columnFRDESC;
            
            /// <summary>
            /// Stored as DateTime. Unlike the text time columns in the detail tables, it sorts and
            /// compares chronologically.
            /// </summary>
            private global::System.Data.DataColumn columnFRDATE;
            
            private global::System.Data.DataColumn columnFRTYPE;
            
            /// <summary>
            /// Text column. FieldReportRow exposes it through the FRNUM property together with
            /// IsFRNUMNull.
            /// </summary>
            private global::System.Data.DataColumn columnFRNUM;
            
            private global::System.Data.DataColumn columnFRLOG;
            
            private global::System.Data.DataColumn columnFRCRBY;
            
            /// <summary>
            /// The creation date and time are kept in two separate DateTime columns. A full
            /// timestamp is the Date of FRCRDTE plus the TimeOfDay of FRCRTME.
            /// </summary>
            private global::System.Data.DataColumn columnFRCRDTE;
            
            private global::System.Data.DataColumn columnFRCRTME;
            
            /// <summary>
            /// The first of three stamp columns, held as text. FRDSTMP and FRTSTMP, which follow,
            /// are DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnFRSTMP;
            
            private global::System.Data.DataColumn columnFRDSTMP;
            
            private global::System.Data.DataColumn columnFRTSTMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportDataTable() {
                // TableName is set before BeginInit. Tables.Add, the relation names that refer to
                // the table, and XML output all see "FieldReport".
                this.TableName = "FieldReport";
                this.BeginInit();
                // InitClass builds the columns and the primary key. Until it has run, the column
                // properties return null.
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// The DataSet's InitClass reads this value for every header relation, so it must
            /// already be assigned when the relations are built. The table constructor guarantees
            /// that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FRIDColumn {
                get {
                    return this.columnFRID;
                }
            }
            
            /// <summary>
            /// Returns the non-null job column that InitClass builds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FRJOBColumn {
                get {
                    return this.columnFRJOB;
                }
            }
            
            /// <summary>
            /// FieldReportRow.FRNUM and IsFRNUMNull read and write through this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FRNUMColumn {
                get {
                    return this.columnFRNUM;
                }
            }
            
            /// <summary>
            /// Attaches a detached row made by NewFieldReportRow. It throws when FRID or FRJOB is
            /// DBNull, when another row already has the same FRID, or when the row belongs to a
            /// different table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFieldReportRow(FieldReportRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Implements IEnumerable by handing out the Rows enumerator, so a foreach over the
            /// table visits rows in Rows order as DataRow-typed items.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds the 14 header columns. Their ordinals follow this Add order: FRID is 0, FRJOB
            /// is 1 and FRTSTMP is 13, which is also the order of values in ItemArray.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // A null expression makes this a plain stored column rather than a computed one.
                // MappingType.Element makes it a child element in XML.
                this.columnFRID = new global::System.Data.DataColumn("FRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRID);
                this.columnFRJOB = new global::System.Data.DataColumn("FRJOB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRJOB);
                this.columnFRFIN = new global::System.Data.DataColumn("FRFIN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRFIN);
                this.columnFRDESC = new global::System.Data.DataColumn("FRDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRDESC);
                this.columnFRDATE = new global::System.Data.DataColumn("FRDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRDATE);
                this.columnFRTYPE = new global::System.Data.DataColumn("FRTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRTYPE);
                this.columnFRNUM = new global::System.Data.DataColumn("FRNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRNUM);
                this.columnFRLOG = new global::System.Data.DataColumn("FRLOG", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRLOG);
                this.columnFRCRBY = new global::System.Data.DataColumn("FRCRBY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRCRBY);
                this.columnFRCRDTE = new global::System.Data.DataColumn("FRCRDTE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRCRDTE);
                this.columnFRCRTME = new global::System.Data.DataColumn("FRCRTME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRCRTME);
                this.columnFRSTMP = new global::System.Data.DataColumn("FRSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRSTMP);
                this.columnFRDSTMP = new global::System.Data.DataColumn("FRDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRDSTMP);
                this.columnFRTSTMP = new global::System.Data.DataColumn("FRTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFRTSTMP);
                // Passing true makes this constraint the table's primary key, so
                // FieldReport.Rows.Find(7.0) returns the header with FRID 7, or null when there is
                // none.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnFRID}, true));
                // A row whose FRID is still DBNull is rejected when it is added to the table.
                this.columnFRID.AllowDBNull = false;
                // Required because FRJOB is the only descriptive header field that must be filled
                // before the row can be added.
                this.columnFRJOB.AllowDBNull = false;
                // Agrees with the single-column primary key above, which already makes FRID
                // unique.
                this.columnFRID.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema and every value DBNull, since no
            /// column sets a DefaultValue. FRID and FRJOB must be set before AddFieldReportRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow NewFieldReportRow() {
                // The cast succeeds because NewRow builds rows through NewRowFromBuilder below.
                return ((FieldReportRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this whenever it creates a row, whether through NewRow, Rows.Add
            /// with values, or loading. Every header row is therefore a FieldReportRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportRow(builder);
            }
            
            /// <summary>
            /// DataTable uses this type to build typed row arrays. The result of Select() can then
            /// be cast to FieldReportRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportRow);
            }
        }
        
        public partial class FieldReportEquipmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Same enumeration as in the header table. Items are the table's rows in Rows order,
            /// typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Re-reads each cached column field by name from the columns already in the table. A
            /// name that is not present leaves its field null, and later typed access through that
            /// field then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each lookup name must match the column name that InitClass gives. EQID here must
                // stay in step with the DataColumn that InitClass creates as "EQID".
                this.columnEQID = base.Columns["EQID"];
                this.columnEQFRID = base.Columns["EQFRID"];
                this.columnEQUIP = base.Columns["EQUIP"];
                this.columnEQDESC = base.Columns["EQDESC"];
                this.columnEQAHRS = base.Columns["EQAHRS"];
                this.columnEQIHRS = base.Columns["EQIHRS"];
                this.columnEQREAD = base.Columns["EQREAD"];
                this.columnEQRDUOM = base.Columns["EQRDUOM"];
                this.columnEQOR = base.Columns["EQOR"];
                this.columnEQCUST1 = base.Columns["EQCUST1"];
                this.columnEQCUST2 = base.Columns["EQCUST2"];
                this.columnEQCUST3 = base.Columns["EQCUST3"];
                this.columnEQCUST4 = base.Columns["EQCUST4"];
                this.columnEQSTMP = base.Columns["EQSTMP"];
                this.columnEQDSTMP = base.Columns["EQDSTMP"];
                this.columnEQTSTMP = base.Columns["EQTSTMP"];
            }
            
            /// <summary>
            /// Builds 16 equipment columns in ordinal order 0 (EQID) through 15 (EQTSTMP). Only
            /// EQID is required to be present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Key column of type double. It must be unique and non-null.
                this.columnEQID = new global::System.Data.DataColumn("EQID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQID);
                // Typed double to match FRID. Without that match the
                // FK_FieldReportEquipment_FieldReport relation could not be built.
                this.columnEQFRID = new global::System.Data.DataColumn("EQFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQFRID);
                this.columnEQUIP = new global::System.Data.DataColumn("EQUIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQUIP);
                this.columnEQDESC = new global::System.Data.DataColumn("EQDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQDESC);
                this.columnEQAHRS = new global::System.Data.DataColumn("EQAHRS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQAHRS);
                this.columnEQIHRS = new global::System.Data.DataColumn("EQIHRS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQIHRS);
                // A double reading. EQRDUOM, added next, is a separate text column, so nothing
                // ties a value to its unit.
                this.columnEQREAD = new global::System.Data.DataColumn("EQREAD", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQREAD);
                this.columnEQRDUOM = new global::System.Data.DataColumn("EQRDUOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQRDUOM);
                this.columnEQOR = new global::System.Data.DataColumn("EQOR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQOR);
                // The four CUST columns follow a fixed pattern of types: string, DateTime, bool,
                // double. The event, extra work order, journal, labor, material, subcontractor,
                // visitor, payroll and work activity tables repeat this pattern with their own
                // prefixes.
                this.columnEQCUST1 = new global::System.Data.DataColumn("EQCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQCUST1);
                this.columnEQCUST2 = new global::System.Data.DataColumn("EQCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQCUST2);
                this.columnEQCUST3 = new global::System.Data.DataColumn("EQCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQCUST3);
                this.columnEQCUST4 = new global::System.Data.DataColumn("EQCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQCUST4);
                this.columnEQSTMP = new global::System.Data.DataColumn("EQSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQSTMP);
                this.columnEQDSTMP = new global::System.Data.DataColumn("EQDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQDSTMP);
                this.columnEQTSTMP = new global::System.Data.DataColumn("EQTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQTSTMP);
                // A primary key on EQID, so FieldReportEquipment.Rows.Find(3.0) locates the
                // equipment row with EQID 3.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
                                this.columnEQID}, true));
                // An equipment row without an EQID is rejected when it is added.
                this.columnEQID.AllowDBNull = false;
                this.columnEQID.Unique = true;
            }
            
            /// <summary>
            /// Makes every row this table creates a FieldReportEquipmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportEquipmentRow(builder);
            }
            
            /// <summary>
            /// Lets Select and other array-returning calls produce arrays that can be cast to
            /// FieldReportEquipmentRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportEquipmentRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportEventDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double, made the primary key in InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnEVID;
            
            /// <summary>
            /// Typed double, like FRID, so that FK_FieldReportEvent_FieldReport can pair the two
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columnEVFRID;
            
            private global::System.Data.DataColumn columnEVTYPE;
            
            /// <summary>
            /// The from and to times are text, not DateTime. Sorting a DataView on EVFRTME orders
            /// the values as text, so "10:00" comes before "9:00".
            /// </summary>
            private global::System.Data.DataColumn columnEVFRTME;
            
            private global::System.Data.DataColumn columnEVTOTME;
            
            /// <summary>
            /// Equipment is recorded as free text here and not as a key into FieldReportEquipment,
            /// so no relation checks it.
            /// </summary>
            private global::System.Data.DataColumn columnEVEQUIP;
            
            private global::System.Data.DataColumn columnEVEQDES;
            
            /// <summary>
            /// The first of the four CUST columns: string, DateTime, bool and double, in that
            /// order.
            /// </summary>
            private global::System.Data.DataColumn columnEVCUST1;
            
            private global::System.Data.DataColumn columnEVCUST2;
            
            private global::System.Data.DataColumn columnEVCUST3;
            
            private global::System.Data.DataColumn columnEVCUST4;
            
            /// <summary>
            /// The first of the three stamp columns: text, then two DateTime columns.
            /// </summary>
            private global::System.Data.DataColumn columnEVSTMP;
            
            private global::System.Data.DataColumn columnEVDSTMP;
            
            private global::System.Data.DataColumn columnEVTSTMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportEventDataTable() {
                // Fixes the name that the relation FK_FieldReportEvent_FieldReport and XML output
                // use for this table.
                this.TableName = "FieldReportEvent";
                this.BeginInit();
                // Columns and the key exist only after this call, so the column properties below
                // return null before it.
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the primary key column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVIDColumn {
                get {
                    return this.columnEVID;
                }
            }
            
            /// <summary>
            /// The DataSet's InitClass passes this column as the child side of the event relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVFRIDColumn {
                get {
                    return this.columnEVFRID;
                }
            }
            
            /// <summary>
            /// The column properties from here on are read-only accessors to the fields that
            /// InitClass assigns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVTYPEColumn {
                get {
                    return this.columnEVTYPE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVFRTMEColumn {
                get {
                    return this.columnEVFRTME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVTOTMEColumn {
                get {
                    return this.columnEVTOTME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVEQUIPColumn {
                get {
                    return this.columnEVEQUIP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVEQDESColumn {
                get {
                    return this.columnEVEQDES;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVCUST1Column {
                get {
                    return this.columnEVCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVCUST2Column {
                get {
                    return this.columnEVCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVCUST3Column {
                get {
                    return this.columnEVCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVCUST4Column {
                get {
                    return this.columnEVCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVSTMPColumn {
                get {
                    return this.columnEVSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVDSTMPColumn {
                get {
                    return this.columnEVDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EVTSTMPColumn {
                get {
                    return this.columnEVTSTMP;
                }
            }
            
            /// <summary>
            /// foreach over the table yields its rows as DataRow, in Rows order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 14 event columns, with EVID at ordinal 0 and EVTSTMP at 13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEVID = new global::System.Data.DataColumn("EVID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVID);
                this.columnEVFRID = new global::System.Data.DataColumn("EVFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVFRID);
                this.columnEVTYPE = new global::System.Data.DataColumn("EVTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVTYPE);
                // Stored as text. Any time arithmetic requires parsing the value first.
                this.columnEVFRTME = new global::System.Data.DataColumn("EVFRTME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVFRTME);
                this.columnEVTOTME = new global::System.Data.DataColumn("EVTOTME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVTOTME);
                this.columnEVEQUIP = new global::System.Data.DataColumn("EVEQUIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVEQUIP);
                this.columnEVEQDES = new global::System.Data.DataColumn("EVEQDES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVEQDES);
                this.columnEVCUST1 = new global::System.Data.DataColumn("EVCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVCUST1);
                // A DateTime custom column. Values that are not dates are rejected when assigned.
                this.columnEVCUST2 = new global::System.Data.DataColumn("EVCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVCUST2);
                this.columnEVCUST3 = new global::System.Data.DataColumn("EVCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVCUST3);
                this.columnEVCUST4 = new global::System.Data.DataColumn("EVCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVCUST4);
                this.columnEVSTMP = new global::System.Data.DataColumn("EVSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVSTMP);
                this.columnEVDSTMP = new global::System.Data.DataColumn("EVDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVDSTMP);
                this.columnEVTSTMP = new global::System.Data.DataColumn("EVTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVTSTMP);
                // A primary key on EVID, making Rows.Find(id) available for this table.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint3", new global::System.Data.DataColumn[] {
                                this.columnEVID}, true));
                // An event row without EVID cannot be added.
                this.columnEVID.AllowDBNull = false;
                this.columnEVID.Unique = true;
            }
            
            /// <summary>
            /// Every row this table creates is a FieldReportEventRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportEventRow(builder);
            }
            
            /// <summary>
            /// Gives typed arrays from Select the runtime type FieldReportEventRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportEventRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportExtraWorkOrderChangeOrderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double, made the primary key in InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnEXID;
            
            /// <summary>
            /// Typed double to pair with FRID in
            /// FK_FieldReportExtraWorkOrderChangeOrder_FieldReport.
            /// </summary>
            private global::System.Data.DataColumn columnEXFRID;
            
            private global::System.Data.DataColumn columnEXTYPE;
            
            /// <summary>
            /// Despite the NUM in its name, this column is text. "007" and "7" are different
            /// values, and sorting is alphabetical.
            /// </summary>
            private global::System.Data.DataColumn columnEXIDNUM;
            
            private global::System.Data.DataColumn columnEXDESC;
            
            private global::System.Data.DataColumn columnEXCUST1;
            
            private global::System.Data.DataColumn columnEXCUST2;
            
            private global::System.Data.DataColumn columnEXCUST3;
            
            private global::System.Data.DataColumn columnEXCUST4;
            
            private global::System.Data.DataColumn columnEXSTMP;
            
            private global::System.Data.DataColumn columnEXDSTMP;
            
            private global::System.Data.DataColumn columnEXTSTMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportExtraWorkOrderChangeOrderDataTable() {
                // The table name that the relation and XML output use.
                this.TableName = "FieldReportExtraWorkOrderChangeOrder";
                this.BeginInit();
                // Columns and the key are built here, before the DataSet adds its relation.
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXIDColumn {
                get {
                    return this.columnEXID;
                }
            }
            
            /// <summary>
            /// Read by the DataSet's InitClass as the child column of the extra work order
            /// relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXFRIDColumn {
                get {
                    return this.columnEXFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTYPEColumn {
                get {
                    return this.columnEXTYPE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXIDNUMColumn {
                get {
                    return this.columnEXIDNUM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXDESCColumn {
                get {
                    return this.columnEXDESC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXCUST1Column {
                get {
                    return this.columnEXCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXCUST2Column {
                get {
                    return this.columnEXCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXCUST3Column {
                get {
                    return this.columnEXCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXCUST4Column {
                get {
                    return this.columnEXCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXSTMPColumn {
                get {
                    return this.columnEXSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXDSTMPColumn {
                get {
                    return this.columnEXDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXTSTMPColumn {
                get {
                    return this.columnEXTSTMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 12 columns, with EXID at ordinal 0 and EXTSTMP at 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEXID = new global::System.Data.DataColumn("EXID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXID);
                this.columnEXFRID = new global::System.Data.DataColumn("EXFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXFRID);
                this.columnEXTYPE = new global::System.Data.DataColumn("EXTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTYPE);
                // Text, so a filter must compare it as a quoted string, as in "EXIDNUM = '12'".
                this.columnEXIDNUM = new global::System.Data.DataColumn("EXIDNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXIDNUM);
                this.columnEXDESC = new global::System.Data.DataColumn("EXDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXDESC);
                this.columnEXCUST1 = new global::System.Data.DataColumn("EXCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCUST1);
                this.columnEXCUST2 = new global::System.Data.DataColumn("EXCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCUST2);
                this.columnEXCUST3 = new global::System.Data.DataColumn("EXCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCUST3);
                this.columnEXCUST4 = new global::System.Data.DataColumn("EXCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCUST4);
                this.columnEXSTMP = new global::System.Data.DataColumn("EXSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXSTMP);
                this.columnEXDSTMP = new global::System.Data.DataColumn("EXDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXDSTMP);
                this.columnEXTSTMP = new global::System.Data.DataColumn("EXTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTSTMP);
                // A primary key on EXID alone. The same EXIDNUM may appear in several rows.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint4", new global::System.Data.DataColumn[] {
                                this.columnEXID}, true));
                // EXID must be set before the row is added.
                this.columnEXID.AllowDBNull = false;
                this.columnEXID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportExtraWorkOrderChangeOrderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportExtraWorkOrderChangeOrderRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportExtraWorkOrderChangeOrderRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportJournalEntryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnJID;
            
            /// <summary>
            /// Typed double to pair with FRID in FK_FieldReportJournalEntry_FieldReport.
            /// </summary>
            private global::System.Data.DataColumn columnJFRID;
            
            private global::System.Data.DataColumn columnJDESC;
            
            private global::System.Data.DataColumn columnJCAT;
            
            /// <summary>
            /// Journal time is held as text. Ordering by it is alphabetical, not chronological.
            /// </summary>
            private global::System.Data.DataColumn columnJTIME;
            
            private global::System.Data.DataColumn columnJCUST1;
            
            private global::System.Data.DataColumn columnJCUST2;
            
            private global::System.Data.DataColumn columnJCUST3;
            
            private global::System.Data.DataColumn columnJCUST4;
            
            /// <summary>
            /// Stamp columns here use the STAMP spelling. Code that finds stamp columns by the STMP
            /// suffix misses JSTAMP, JDSTAMP and JTSTAMP.
            /// </summary>
            private global::System.Data.DataColumn columnJSTAMP;
            
            private global::System.Data.DataColumn columnJDSTAMP;
            
            private global::System.Data.DataColumn columnJTSTAMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportJournalEntryDataTable() {
                // The table name that the journal relation and XML output use.
                this.TableName = "FieldReportJournalEntry";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JIDColumn {
                get {
                    return this.columnJID;
                }
            }
            
            /// <summary>
            /// Read by the DataSet's InitClass as the child column of the journal relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JFRIDColumn {
                get {
                    return this.columnJFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JDESCColumn {
                get {
                    return this.columnJDESC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JCATColumn {
                get {
                    return this.columnJCAT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JTIMEColumn {
                get {
                    return this.columnJTIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JCUST1Column {
                get {
                    return this.columnJCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JCUST2Column {
                get {
                    return this.columnJCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JCUST3Column {
                get {
                    return this.columnJCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JCUST4Column {
                get {
                    return this.columnJCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JSTAMPColumn {
                get {
                    return this.columnJSTAMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JDSTAMPColumn {
                get {
                    return this.columnJDSTAMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JTSTAMPColumn {
                get {
                    return this.columnJTSTAMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 12 columns, with JID at ordinal 0 and JTSTAMP at 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnJID = new global::System.Data.DataColumn("JID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJID);
                this.columnJFRID = new global::System.Data.DataColumn("JFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJFRID);
                this.columnJDESC = new global::System.Data.DataColumn("JDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJDESC);
                this.columnJCAT = new global::System.Data.DataColumn("JCAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJCAT);
                this.columnJTIME = new global::System.Data.DataColumn("JTIME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJTIME);
                this.columnJCUST1 = new global::System.Data.DataColumn("JCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJCUST1);
                this.columnJCUST2 = new global::System.Data.DataColumn("JCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJCUST2);
                this.columnJCUST3 = new global::System.Data.DataColumn("JCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJCUST3);
                this.columnJCUST4 = new global::System.Data.DataColumn("JCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJCUST4);
                this.columnJSTAMP = new global::System.Data.DataColumn("JSTAMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJSTAMP);
                this.columnJDSTAMP = new global::System.Data.DataColumn("JDSTAMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJDSTAMP);
                this.columnJTSTAMP = new global::System.Data.DataColumn("JTSTAMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJTSTAMP);
                // A primary key on JID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint5", new global::System.Data.DataColumn[] {
                                this.columnJID}, true));
                // A journal row without JID cannot be added.
                this.columnJID.AllowDBNull = false;
                this.columnJID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportJournalEntryRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportJournalEntryRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportJournalEntryRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportLaborDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnLID;
            
            /// <summary>
            /// Typed double to pair with FRID in FK_FieldReportLabor_FieldReport.
            /// </summary>
            private global::System.Data.DataColumn columnLFRID;
            
            /// <summary>
            /// The two hours columns, LREGHRS and LOVTHRS, are double and may be DBNull.
            /// Compute("Sum(LREGHRS)", "LFRID = 7") skips nulls, so rows holding 8, 2.5 and DBNull
            /// give 10.5.
            /// </summary>
            private global::System.Data.DataColumn columnLREGHRS;
            
            private global::System.Data.DataColumn columnLOVTHRS;
            
            private global::System.Data.DataColumn columnLCUST1;
            
            private global::System.Data.DataColumn columnLCUST2;
            
            private global::System.Data.DataColumn columnLCUST3;
            
            private global::System.Data.DataColumn columnLCUST4;
            
            /// <summary>
            /// Stamp columns here use the STAMP spelling, like the journal table.
            /// </summary>
            private global::System.Data.DataColumn columnLSTAMP;
            
            private global::System.Data.DataColumn columnLDSTAMP;
            
            private global::System.Data.DataColumn columnLTSTAMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportLaborDataTable() {
                // The table name that the labor relation and XML output use.
                this.TableName = "FieldReportLabor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIDColumn {
                get {
                    return this.columnLID;
                }
            }
            
            /// <summary>
            /// The child column of the labor relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LFRIDColumn {
                get {
                    return this.columnLFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LREGHRSColumn {
                get {
                    return this.columnLREGHRS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LOVTHRSColumn {
                get {
                    return this.columnLOVTHRS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LCUST1Column {
                get {
                    return this.columnLCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LCUST2Column {
                get {
                    return this.columnLCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LCUST3Column {
                get {
                    return this.columnLCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LCUST4Column {
                get {
                    return this.columnLCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LSTAMPColumn {
                get {
                    return this.columnLSTAMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LDSTAMPColumn {
                get {
                    return this.columnLDSTAMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LTSTAMPColumn {
                get {
                    return this.columnLTSTAMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 11 columns, with LID at ordinal 0 and LTSTAMP at 10.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLID = new global::System.Data.DataColumn("LID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLID);
                this.columnLFRID = new global::System.Data.DataColumn("LFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLFRID);
                // Nothing restricts the sign or size of the hours. Negative values are stored as
                // given.
                this.columnLREGHRS = new global::System.Data.DataColumn("LREGHRS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLREGHRS);
                this.columnLOVTHRS = new global::System.Data.DataColumn("LOVTHRS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOVTHRS);
                this.columnLCUST1 = new global::System.Data.DataColumn("LCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCUST1);
                this.columnLCUST2 = new global::System.Data.DataColumn("LCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCUST2);
                this.columnLCUST3 = new global::System.Data.DataColumn("LCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCUST3);
                this.columnLCUST4 = new global::System.Data.DataColumn("LCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCUST4);
                this.columnLSTAMP = new global::System.Data.DataColumn("LSTAMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLSTAMP);
                this.columnLDSTAMP = new global::System.Data.DataColumn("LDSTAMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLDSTAMP);
                this.columnLTSTAMP = new global::System.Data.DataColumn("LTSTAMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLTSTAMP);
                // A primary key on LID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint6", new global::System.Data.DataColumn[] {
                                this.columnLID}, true));
                // A labor row without LID cannot be added.
                this.columnLID.AllowDBNull = false;
                this.columnLID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportLaborRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportLaborRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportLaborRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportMaterialDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnMTID;
            
            /// <summary>
            /// Typed double to pair with FRID in FK_FieldReportMaterial_FieldReport.
            /// </summary>
            private global::System.Data.DataColumn columnMTFRID;
            
            private global::System.Data.DataColumn columnMTTNUM;
            
            /// <summary>
            /// Held as text, unlike the DateTime columns elsewhere. Sorting by it is alphabetical.
            /// </summary>
            private global::System.Data.DataColumn columnMTRDDTM;
            
            /// <summary>
            /// A double quantity. MTQTUOM, which follows, is a separate text column, so the two are
            /// kept consistent only by whoever writes them.
            /// </summary>
            private global::System.Data.DataColumn columnMTQTY;
            
            private global::System.Data.DataColumn columnMTQTUOM;
            
            private global::System.Data.DataColumn columnMTDESC;
            
            private global::System.Data.DataColumn columnMTPO;
            
            private global::System.Data.DataColumn columnMTCUST1;
            
            private global::System.Data.DataColumn columnMTCUST2;
            
            private global::System.Data.DataColumn columnMTCUST3;
            
            private global::System.Data.DataColumn columnMTCUST4;
            
            private global::System.Data.DataColumn columnMTSTMP;
            
            private global::System.Data.DataColumn columnMTDSTMP;
            
            private global::System.Data.DataColumn columnMTTSTMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportMaterialDataTable() {
                // The table name that the material relation and XML output use.
                this.TableName = "FieldReportMaterial";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTIDColumn {
                get {
                    return this.columnMTID;
                }
            }
            
            /// <summary>
            /// The child column of the material relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTFRIDColumn {
                get {
                    return this.columnMTFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTTNUMColumn {
                get {
                    return this.columnMTTNUM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTRDDTMColumn {
                get {
                    return this.columnMTRDDTM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTQTYColumn {
                get {
                    return this.columnMTQTY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTQTUOMColumn {
                get {
                    return this.columnMTQTUOM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTDESCColumn {
                get {
                    return this.columnMTDESC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTPOColumn {
                get {
                    return this.columnMTPO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTCUST1Column {
                get {
                    return this.columnMTCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTCUST2Column {
                get {
                    return this.columnMTCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTCUST3Column {
                get {
                    return this.columnMTCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTCUST4Column {
                get {
                    return this.columnMTCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTSTMPColumn {
                get {
                    return this.columnMTSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTDSTMPColumn {
                get {
                    return this.columnMTDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MTTSTMPColumn {
                get {
                    return this.columnMTTSTMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 15 columns, with MTID at ordinal 0 and MTTSTMP at 14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMTID = new global::System.Data.DataColumn("MTID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTID);
                this.columnMTFRID = new global::System.Data.DataColumn("MTFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTFRID);
                this.columnMTTNUM = new global::System.Data.DataColumn("MTTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTTNUM);
                this.columnMTRDDTM = new global::System.Data.DataColumn("MTRDDTM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTRDDTM);
                this.columnMTQTY = new global::System.Data.DataColumn("MTQTY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTQTY);
                this.columnMTQTUOM = new global::System.Data.DataColumn("MTQTUOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTQTUOM);
                this.columnMTDESC = new global::System.Data.DataColumn("MTDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTDESC);
                // Stored as free text. No relation links it to any other table.
                this.columnMTPO = new global::System.Data.DataColumn("MTPO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTPO);
                this.columnMTCUST1 = new global::System.Data.DataColumn("MTCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTCUST1);
                this.columnMTCUST2 = new global::System.Data.DataColumn("MTCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTCUST2);
                this.columnMTCUST3 = new global::System.Data.DataColumn("MTCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTCUST3);
                this.columnMTCUST4 = new global::System.Data.DataColumn("MTCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTCUST4);
                this.columnMTSTMP = new global::System.Data.DataColumn("MTSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTSTMP);
                this.columnMTDSTMP = new global::System.Data.DataColumn("MTDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTDSTMP);
                this.columnMTTSTMP = new global::System.Data.DataColumn("MTTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMTTSTMP);
                // A primary key on MTID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint7", new global::System.Data.DataColumn[] {
                                this.columnMTID}, true));
                // A material row without MTID cannot be added.
                this.columnMTID.AllowDBNull = false;
                this.columnMTID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportMaterialRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportMaterialRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportMaterialRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportPayrollTimeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnPRID;
            
            /// <summary>
            /// A double like FRID, but no relation uses it. Payroll rows are matched to a header
            /// only by filtering on this value.
            /// </summary>
            private global::System.Data.DataColumn columnPRFRID;
            
            private global::System.Data.DataColumn columnPREMPID;
            
            /// <summary>
            /// The only DateTime among the payroll columns apart from PRCUST2.
            /// </summary>
            private global::System.Data.DataColumn columnPRTDATE;
            
            private global::System.Data.DataColumn columnPRTPID;
            
            /// <summary>
            /// A double amount with no range restriction.
            /// </summary>
            private global::System.Data.DataColumn columnPRUNITS;
            
            private global::System.Data.DataColumn columnPREXTRA;
            
            private global::System.Data.DataColumn columnPRCC;
            
            private global::System.Data.DataColumn columnPRCAT;
            
            private global::System.Data.DataColumn columnPRTOBAT;
            
            /// <summary>
            /// A nullable bool. DBNull, false and true are three distinct states, so a filter on
            /// "PRSENT = false" skips rows where it was never set.
            /// </summary>
            private global::System.Data.DataColumn columnPRSENT;
            
            private global::System.Data.DataColumn columnPRCUST1;
            
            private global::System.Data.DataColumn columnPRCUST2;
            
            private global::System.Data.DataColumn columnPRCUST3;
            
            private global::System.Data.DataColumn columnPRCUST4;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportPayrollTimeDataTable() {
                // The table name under which the payroll rows appear in Tables and in XML output.
                this.TableName = "FieldReportPayrollTime";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 15 columns, with PRID at ordinal 0 and PRCUST4 at 14. Unlike most detail
            /// tables, this one has no stamp columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPRID = new global::System.Data.DataColumn("PRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRID);
                this.columnPRFRID = new global::System.Data.DataColumn("PRFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRFRID);
                // The employee value is text, so a filter must quote it.
                this.columnPREMPID = new global::System.Data.DataColumn("PREMPID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPREMPID);
                this.columnPRTDATE = new global::System.Data.DataColumn("PRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRTDATE);
                this.columnPRTPID = new global::System.Data.DataColumn("PRTPID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRTPID);
                this.columnPRUNITS = new global::System.Data.DataColumn("PRUNITS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRUNITS);
                this.columnPREXTRA = new global::System.Data.DataColumn("PREXTRA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPREXTRA);
                this.columnPRCC = new global::System.Data.DataColumn("PRCC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRCC);
                this.columnPRCAT = new global::System.Data.DataColumn("PRCAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRCAT);
                this.columnPRTOBAT = new global::System.Data.DataColumn("PRTOBAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRTOBAT);
                this.columnPRSENT = new global::System.Data.DataColumn("PRSENT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRSENT);
                this.columnPRCUST1 = new global::System.Data.DataColumn("PRCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRCUST1);
                this.columnPRCUST2 = new global::System.Data.DataColumn("PRCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRCUST2);
                this.columnPRCUST3 = new global::System.Data.DataColumn("PRCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRCUST3);
                this.columnPRCUST4 = new global::System.Data.DataColumn("PRCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRCUST4);
                // A primary key on PRID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint8", new global::System.Data.DataColumn[] {
                                this.columnPRID}, true));
                // A payroll row without PRID cannot be added.
                this.columnPRID.AllowDBNull = false;
                this.columnPRID.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportSubcontractorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double. It is also the parent column that subcontractor hours
            /// rows point to through SHSUBID.
            /// </summary>
            private global::System.Data.DataColumn columnSUBID;
            
            /// <summary>
            /// Typed double to pair with FRID in FK_FieldReportSubcontractor_FieldReport.
            /// </summary>
            private global::System.Data.DataColumn columnSFRID;
            
            private global::System.Data.DataColumn columnSTRADE;
            
            private global::System.Data.DataColumn columnSCUST1;
            
            private global::System.Data.DataColumn columnSCUST2;
            
            private global::System.Data.DataColumn columnSCUST3;
            
            private global::System.Data.DataColumn columnSCUST4;
            
            /// <summary>
            /// Stamp columns here use the STAMP spelling.
            /// </summary>
            private global::System.Data.DataColumn columnSSTAMP;
            
            private global::System.Data.DataColumn columnSDSTAMP;
            
            private global::System.Data.DataColumn columnSTSTAMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportSubcontractorDataTable() {
                // The table name that both subcontractor relations and XML output use.
                this.TableName = "FieldReportSubcontractor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// The DataSet's InitClass reads this as the parent column of the hours relation, so it
            /// must be assigned before that relation is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SUBIDColumn {
                get {
                    return this.columnSUBID;
                }
            }
            
            /// <summary>
            /// The child column of the header-to-subcontractor relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SFRIDColumn {
                get {
                    return this.columnSFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn STRADEColumn {
                get {
                    return this.columnSTRADE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCUST1Column {
                get {
                    return this.columnSCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCUST2Column {
                get {
                    return this.columnSCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCUST3Column {
                get {
                    return this.columnSCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCUST4Column {
                get {
                    return this.columnSCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SSTAMPColumn {
                get {
                    return this.columnSSTAMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SDSTAMPColumn {
                get {
                    return this.columnSDSTAMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn STSTAMPColumn {
                get {
                    return this.columnSTSTAMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 10 columns, with SUBID at ordinal 0 and STSTAMP at 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSUBID = new global::System.Data.DataColumn("SUBID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUBID);
                this.columnSFRID = new global::System.Data.DataColumn("SFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSFRID);
                this.columnSTRADE = new global::System.Data.DataColumn("STRADE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTRADE);
                this.columnSCUST1 = new global::System.Data.DataColumn("SCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCUST1);
                this.columnSCUST2 = new global::System.Data.DataColumn("SCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCUST2);
                this.columnSCUST3 = new global::System.Data.DataColumn("SCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCUST3);
                this.columnSCUST4 = new global::System.Data.DataColumn("SCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCUST4);
                this.columnSSTAMP = new global::System.Data.DataColumn("SSTAMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSTAMP);
                this.columnSDSTAMP = new global::System.Data.DataColumn("SDSTAMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDSTAMP);
                this.columnSTSTAMP = new global::System.Data.DataColumn("STSTAMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTSTAMP);
                // A primary key on SUBID, so each hours row's SHSUBID can name at most one
                // subcontractor.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint9", new global::System.Data.DataColumn[] {
                                this.columnSUBID}, true));
                // A subcontractor row without SUBID cannot be added.
                this.columnSUBID.AllowDBNull = false;
                this.columnSUBID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportSubcontractorRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportSubcontractorRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportSubcontractorRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportSubcontractorHoursWorkedDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnSHWID;
            
            /// <summary>
            /// Typed double to match SUBID. The hours relation pairs these two columns.
            /// </summary>
            private global::System.Data.DataColumn columnSHSUBID;
            
            private global::System.Data.DataColumn columnSHWCLS;
            
            /// <summary>
            /// Typed ushort, so only whole numbers from 0 to 65535 fit. Assigning -1 or 70000 fails
            /// when the value is converted.
            /// </summary>
            private global::System.Data.DataColumn columnSHHDCNT;
            
            /// <summary>
            /// A double with no range restriction.
            /// </summary>
            private global::System.Data.DataColumn columnSHHRSWD;
            
            private global::System.Data.DataColumn columnSHSTMP;
            
            private global::System.Data.DataColumn columnSHDSTMP;
            
            private global::System.Data.DataColumn columnSHTSTMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportSubcontractorHoursWorkedDataTable() {
                // The table name that the hours relation and XML output use.
                this.TableName = "FieldReportSubcontractorHoursWorked";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHWIDColumn {
                get {
                    return this.columnSHWID;
                }
            }
            
            /// <summary>
            /// The DataSet's InitClass passes this column as the child side of the hours relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHSUBIDColumn {
                get {
                    return this.columnSHSUBID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHWCLSColumn {
                get {
                    return this.columnSHWCLS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHHDCNTColumn {
                get {
                    return this.columnSHHDCNT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHHRSWDColumn {
                get {
                    return this.columnSHHRSWD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHSTMPColumn {
                get {
                    return this.columnSHSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHDSTMPColumn {
                get {
                    return this.columnSHDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SHTSTMPColumn {
                get {
                    return this.columnSHTSTMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 8 columns, with SHWID at ordinal 0 and SHTSTMP at 7. This table has no CUST
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSHWID = new global::System.Data.DataColumn("SHWID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHWID);
                this.columnSHSUBID = new global::System.Data.DataColumn("SHSUBID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHSUBID);
                this.columnSHWCLS = new global::System.Data.DataColumn("SHWCLS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHWCLS);
                this.columnSHHDCNT = new global::System.Data.DataColumn("SHHDCNT", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHHDCNT);
                this.columnSHHRSWD = new global::System.Data.DataColumn("SHHRSWD", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHHRSWD);
                this.columnSHSTMP = new global::System.Data.DataColumn("SHSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHSTMP);
                this.columnSHDSTMP = new global::System.Data.DataColumn("SHDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHDSTMP);
                this.columnSHTSTMP = new global::System.Data.DataColumn("SHTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHTSTMP);
                // A primary key on SHWID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint10", new global::System.Data.DataColumn[] {
                                this.columnSHWID}, true));
                // An hours row without SHWID cannot be added.
                this.columnSHWID.AllowDBNull = false;
                this.columnSHWID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportSubcontractorHoursWorkedRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportSubcontractorHoursWorkedRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportSubcontractorHoursWorkedRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportVisitorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnVSID;
            
            /// <summary>
            /// A double like FRID, but no relation uses it, so visitors are matched to a header
            /// only by filtering on this value.
            /// </summary>
            private global::System.Data.DataColumn columnVSFRID;
            
            /// <summary>
            /// Arrival and departure are text. Sorting by them is alphabetical, so "10:30" comes
            /// before "9:15".
            /// </summary>
            private global::System.Data.DataColumn columnVSARTIM;
            
            private global::System.Data.DataColumn columnVSDTTIM;
            
            /// <summary>
            /// All visitor names sit in one text column per row.
            /// </summary>
            private global::System.Data.DataColumn columnVSNAMES;
            
            private global::System.Data.DataColumn columnVSCUST1;
            
            private global::System.Data.DataColumn columnVSCUST2;
            
            private global::System.Data.DataColumn columnVSCUST3;
            
            private global::System.Data.DataColumn columnVSCUST4;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportVisitorDataTable() {
                // The table name under which visitor rows appear in Tables and in XML output.
                this.TableName = "FieldReportVisitor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 9 columns, with VSID at ordinal 0 and VSCUST4 at 8. This table has no stamp
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVSID = new global::System.Data.DataColumn("VSID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSID);
                this.columnVSFRID = new global::System.Data.DataColumn("VSFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSFRID);
                this.columnVSARTIM = new global::System.Data.DataColumn("VSARTIM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSARTIM);
                this.columnVSDTTIM = new global::System.Data.DataColumn("VSDTTIM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSDTTIM);
                this.columnVSNAMES = new global::System.Data.DataColumn("VSNAMES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSNAMES);
                this.columnVSCUST1 = new global::System.Data.DataColumn("VSCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSCUST1);
                this.columnVSCUST2 = new global::System.Data.DataColumn("VSCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSCUST2);
                this.columnVSCUST3 = new global::System.Data.DataColumn("VSCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSCUST3);
                this.columnVSCUST4 = new global::System.Data.DataColumn("VSCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVSCUST4);
                // A primary key on VSID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint11", new global::System.Data.DataColumn[] {
                                this.columnVSID}, true));
                // A visitor row without VSID cannot be added.
                this.columnVSID.AllowDBNull = false;
                this.columnVSID.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportWorkActivitiesAndProgressDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of type double.
            /// </summary>
            private global::System.Data.DataColumn columnWRID;
            
            /// <summary>
            /// Typed double to pair with FRID in
            /// FK_FieldReportWorkActivitiesAndProgress_FieldReport.
            /// </summary>
            private global::System.Data.DataColumn columnWRFRID;
            
            /// <summary>
            /// Start and end are both DateTime. The table does not check that WRENDDT is on or
            /// after WRSTDT.
            /// </summary>
            private global::System.Data.DataColumn columnWRSTDT;
            
            private global::System.Data.DataColumn columnWRENDDT;
            
            private global::System.Data.DataColumn columnWRDESC;
            
            private global::System.Data.DataColumn columnWREXTRA;
            
            private global::System.Data.DataColumn columnWRCC;
            
            private global::System.Data.DataColumn columnWRCAT;
            
            /// <summary>
            /// A double with no range restriction, so values below 0 or above 100 are stored as
            /// given.
            /// </summary>
            private global::System.Data.DataColumn columnWRPCTCP;
            
            private global::System.Data.DataColumn columnWRPRUNT;
            
            private global::System.Data.DataColumn columnWRCUST1;
            
            private global::System.Data.DataColumn columnWRCUST2;
            
            private global::System.Data.DataColumn columnWRCUST3;
            
            private global::System.Data.DataColumn columnWRCUST4;
            
            private global::System.Data.DataColumn columnWRSTMP;
            
            private global::System.Data.DataColumn columnWRDSTMP;
            
            private global::System.Data.DataColumn columnWRTSTMP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWorkActivitiesAndProgressDataTable() {
                // The table name that the work activity relation and XML output use.
                this.TableName = "FieldReportWorkActivitiesAndProgress";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRIDColumn {
                get {
                    return this.columnWRID;
                }
            }
            
            /// <summary>
            /// The child column of the work activity relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRFRIDColumn {
                get {
                    return this.columnWRFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRSTDTColumn {
                get {
                    return this.columnWRSTDT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRENDDTColumn {
                get {
                    return this.columnWRENDDT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRDESCColumn {
                get {
                    return this.columnWRDESC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WREXTRAColumn {
                get {
                    return this.columnWREXTRA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRCCColumn {
                get {
                    return this.columnWRCC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRCATColumn {
                get {
                    return this.columnWRCAT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRPCTCPColumn {
                get {
                    return this.columnWRPCTCP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRPRUNTColumn {
                get {
                    return this.columnWRPRUNT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRCUST1Column {
                get {
                    return this.columnWRCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRCUST2Column {
                get {
                    return this.columnWRCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRCUST3Column {
                get {
                    return this.columnWRCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRCUST4Column {
                get {
                    return this.columnWRCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRSTMPColumn {
                get {
                    return this.columnWRSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRDSTMPColumn {
                get {
                    return this.columnWRDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRTSTMPColumn {
                get {
                    return this.columnWRTSTMP;
                }
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 17 columns, with WRID at ordinal 0 and WRTSTMP at 16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWRID = new global::System.Data.DataColumn("WRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRID);
                this.columnWRFRID = new global::System.Data.DataColumn("WRFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRFRID);
                this.columnWRSTDT = new global::System.Data.DataColumn("WRSTDT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRSTDT);
                this.columnWRENDDT = new global::System.Data.DataColumn("WRENDDT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRENDDT);
                this.columnWRDESC = new global::System.Data.DataColumn("WRDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRDESC);
                this.columnWREXTRA = new global::System.Data.DataColumn("WREXTRA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWREXTRA);
                this.columnWRCC = new global::System.Data.DataColumn("WRCC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRCC);
                this.columnWRCAT = new global::System.Data.DataColumn("WRCAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRCAT);
                this.columnWRPCTCP = new global::System.Data.DataColumn("WRPCTCP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRPCTCP);
                this.columnWRPRUNT = new global::System.Data.DataColumn("WRPRUNT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRPRUNT);
                this.columnWRCUST1 = new global::System.Data.DataColumn("WRCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRCUST1);
                this.columnWRCUST2 = new global::System.Data.DataColumn("WRCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRCUST2);
                this.columnWRCUST3 = new global::System.Data.DataColumn("WRCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRCUST3);
                this.columnWRCUST4 = new global::System.Data.DataColumn("WRCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRCUST4);
                this.columnWRSTMP = new global::System.Data.DataColumn("WRSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRSTMP);
                this.columnWRDSTMP = new global::System.Data.DataColumn("WRDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRDSTMP);
                this.columnWRTSTMP = new global::System.Data.DataColumn("WRTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRTSTMP);
                // A primary key on WRID, making Rows.Find(id) available.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint13", new global::System.Data.DataColumn[] {
                                this.columnWRID}, true));
                // A work activity row without WRID cannot be added.
                this.columnWRID.AllowDBNull = false;
                this.columnWRID.Unique = true;
            }
            
            /// <summary>
            /// Rows are built as FieldReportWorkActivitiesAndProgressRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportWorkActivitiesAndProgressRow(builder);
            }
            
            /// <summary>
            /// Used for typed arrays returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportWorkActivitiesAndProgressRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PJDocumentContactDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// The first of the three key columns. A contact row is identified by DID, DCTYPE and
            /// DSEQ together.
            /// </summary>
            private global::System.Data.DataColumn columnDID;
            
            /// <summary>
            /// Typed short, so values from -32768 to 32767 fit. It is part of the composite key.
            /// </summary>
            private global::System.Data.DataColumn columnDCTYPE;
            
            /// <summary>
            /// Typed uint, so the sequence cannot be negative. It is the third part of the
            /// composite key.
            /// </summary>
            private global::System.Data.DataColumn columnDSEQ;
            
            private global::System.Data.DataColumn columnDCID;
            
            /// <summary>
            /// A double, while the header's FRJOB is a string. Comparing the two needs an explicit
            /// conversion.
            /// </summary>
            private global::System.Data.DataColumn columnDDJOB;
            
            private global::System.Data.DataColumn columnDDTYPE;
            
            private global::System.Data.DataColumn columnDDTID;
            
            private global::System.Data.DataColumn columnDDRID;
            
            private global::System.Data.DataColumn columnDDSID;
            
            private global::System.Data.DataColumn columnDDMID;
            
            private global::System.Data.DataColumn columnDDMIID;
            
            private global::System.Data.DataColumn columnDDMAID;
            
            private global::System.Data.DataColumn columnDDDRID;
            
            private global::System.Data.DataColumn columnDDCID;
            
            private global::System.Data.DataColumn columnDDCEID;
            
            private global::System.Data.DataColumn columnDDCEDID;
            
            private global::System.Data.DataColumn columnDDCOID;
            
            private global::System.Data.DataColumn columnDDCCID;
            
            private global::System.Data.DataColumn columnDDCCDID;
            
            /// <summary>
            /// This and the other DDF columns are doubles, the same type as FRID and the detail
            /// keys, so values can be compared with them directly. No relation links these columns
            /// to any table.
            /// </summary>
            private global::System.Data.DataColumn columnDDFRID;
            
            private global::System.Data.DataColumn columnDDFEQID;
            
            private global::System.Data.DataColumn columnDDFEVID;
            
            private global::System.Data.DataColumn columnDDFEXID;
            
            private global::System.Data.DataColumn columnDDFRLID;
            
            private global::System.Data.DataColumn columnDDFRMID;
            
            private global::System.Data.DataColumn columnDDFSBID;
            
            private global::System.Data.DataColumn columnDDFRVID;
            
            private global::System.Data.DataColumn columnDOSTMP;
            
            private global::System.Data.DataColumn columnDDSTMP;
            
            private global::System.Data.DataColumn columnDTSTMP;
            
            /// <summary>
            /// Declared last among the fields and added last in InitClass, after the stamp columns.
            /// Its ordinal is 30, which makes it ItemArray[30].
            /// </summary>
            private global::System.Data.DataColumn columnDDFWAID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PJDocumentContactDataTable() {
                // The table name under which contact rows appear in Tables and in XML output.
                this.TableName = "PJDocumentContact";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// The column properties from here on return the fields that InitClass assigns. They
            /// are null before it runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIDColumn {
                get {
                    return this.columnDID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DCTYPEColumn {
                get {
                    return this.columnDCTYPE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DSEQColumn {
                get {
                    return this.columnDSEQ;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DCIDColumn {
                get {
                    return this.columnDCID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDJOBColumn {
                get {
                    return this.columnDDJOB;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDTYPEColumn {
                get {
                    return this.columnDDTYPE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDTIDColumn {
                get {
                    return this.columnDDTID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDRIDColumn {
                get {
                    return this.columnDDRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDSIDColumn {
                get {
                    return this.columnDDSID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDMIDColumn {
                get {
                    return this.columnDDMID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDMIIDColumn {
                get {
                    return this.columnDDMIID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDMAIDColumn {
                get {
                    return this.columnDDMAID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDDRIDColumn {
                get {
                    return this.columnDDDRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDCIDColumn {
                get {
                    return this.columnDDCID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDCEIDColumn {
                get {
                    return this.columnDDCEID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDCEDIDColumn {
                get {
                    return this.columnDDCEDID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDCOIDColumn {
                get {
                    return this.columnDDCOID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDCCIDColumn {
                get {
                    return this.columnDDCCID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDCCDIDColumn {
                get {
                    return this.columnDDCCDID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFRIDColumn {
                get {
                    return this.columnDDFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFEQIDColumn {
                get {
                    return this.columnDDFEQID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFEVIDColumn {
                get {
                    return this.columnDDFEVID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFEXIDColumn {
                get {
                    return this.columnDDFEXID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFRLIDColumn {
                get {
                    return this.columnDDFRLID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFRMIDColumn {
                get {
                    return this.columnDDFRMID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFSBIDColumn {
                get {
                    return this.columnDDFSBID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFRVIDColumn {
                get {
                    return this.columnDDFRVID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DOSTMPColumn {
                get {
                    return this.columnDOSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDSTMPColumn {
                get {
                    return this.columnDDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DTSTMPColumn {
                get {
                    return this.columnDTSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDFWAIDColumn {
                get {
                    return this.columnDDFWAID;
                }
            }
            
            /// <summary>
            /// Attaches a row made by NewPJDocumentContactRow. It throws when DID, DCTYPE or DSEQ
            /// is DBNull, or when another row already has the same three values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPJDocumentContactRow(PJDocumentContactRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Enumeration over Rows, typed as DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Builds 31 columns, with DID at ordinal 0 and DDFWAID at 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDID = new global::System.Data.DataColumn("DID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDID);
                this.columnDCTYPE = new global::System.Data.DataColumn("DCTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDCTYPE);
                this.columnDSEQ = new global::System.Data.DataColumn("DSEQ", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSEQ);
                this.columnDCID = new global::System.Data.DataColumn("DCID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDCID);
                this.columnDDJOB = new global::System.Data.DataColumn("DDJOB", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDJOB);
                this.columnDDTYPE = new global::System.Data.DataColumn("DDTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDTYPE);
                this.columnDDTID = new global::System.Data.DataColumn("DDTID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDTID);
                this.columnDDRID = new global::System.Data.DataColumn("DDRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDRID);
                this.columnDDSID = new global::System.Data.DataColumn("DDSID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDSID);
                this.columnDDMID = new global::System.Data.DataColumn("DDMID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDMID);
                this.columnDDMIID = new global::System.Data.DataColumn("DDMIID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDMIID);
                this.columnDDMAID = new global::System.Data.DataColumn("DDMAID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDMAID);
                this.columnDDDRID = new global::System.Data.DataColumn("DDDRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDDRID);
                this.columnDDCID = new global::System.Data.DataColumn("DDCID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDCID);
                this.columnDDCEID = new global::System.Data.DataColumn("DDCEID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDCEID);
                this.columnDDCEDID = new global::System.Data.DataColumn("DDCEDID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDCEDID);
                this.columnDDCOID = new global::System.Data.DataColumn("DDCOID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDCOID);
                this.columnDDCCID = new global::System.Data.DataColumn("DDCCID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDCCID);
                this.columnDDCCDID = new global::System.Data.DataColumn("DDCCDID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDCCDID);
                this.columnDDFRID = new global::System.Data.DataColumn("DDFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFRID);
                this.columnDDFEQID = new global::System.Data.DataColumn("DDFEQID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFEQID);
                this.columnDDFEVID = new global::System.Data.DataColumn("DDFEVID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFEVID);
                this.columnDDFEXID = new global::System.Data.DataColumn("DDFEXID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFEXID);
                this.columnDDFRLID = new global::System.Data.DataColumn("DDFRLID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFRLID);
                this.columnDDFRMID = new global::System.Data.DataColumn("DDFRMID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFRMID);
                this.columnDDFSBID = new global::System.Data.DataColumn("DDFSBID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFSBID);
                this.columnDDFRVID = new global::System.Data.DataColumn("DDFRVID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFRVID);
                this.columnDOSTMP = new global::System.Data.DataColumn("DOSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOSTMP);
                this.columnDDSTMP = new global::System.Data.DataColumn("DDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDSTMP);
                this.columnDTSTMP = new global::System.Data.DataColumn("DTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTSTMP);
                this.columnDDFWAID = new global::System.Data.DataColumn("DDFWAID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDFWAID);
                // Passing true makes these three columns the primary key. The rows (1, 2, 1) and
                // (1, 2, 2) can coexist, but a second (1, 2, 1) is rejected. Find needs all three
                // values in this order, as in Rows.Find(new object[] { 1.0, (short)2, 1u }).
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint14", new global::System.Data.DataColumn[] {
                                this.columnDID, this.columnDCTYPE, this.columnDSEQ}, true));
                // Each part of the composite key must be non-null before the row can be added.
                this.columnDID.AllowDBNull = false;
                this.columnDCTYPE.AllowDBNull = false;
                this.columnDSEQ.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with every value DBNull. DID, DCTYPE and DSEQ must be filled
            /// before AddPJDocumentContactRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PJDocumentContactRow NewPJDocumentContactRow() {
                // The cast succeeds because NewRowFromBuilder below builds PJDocumentContactRow.
                return ((PJDocumentContactRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row this table creates is a PJDocumentContactRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PJDocumentContactRow(builder);
            }
            
            /// <summary>
            /// Lets arrays returned by Select be cast to PJDocumentContactRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PJDocumentContactRow);
            }
        }
        
        public partial class FieldReportRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reads FRNUM as a string. A DBNull value cannot be cast to string, so the getter
            /// throws StrongTypingException, and callers should check IsFRNUMNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FRNUM {
                get {
                    try {
                        // The cast is where a DBNull value fails with InvalidCastException. The
                        // catch below turns that into the data-specific exception.
                        return ((string)(this[this.tableFieldReport.FRNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wraps the cast failure and keeps it as the inner exception, so the
                        // message names the column and table.
                        throw new global::System.Data.StrongTypingException("The value for column \'FRNUM\' in table \'FieldReport\' is DBNull.", e);
                    }
                }
                set {
                    // Writes through the indexer, which raises the row's change events and marks a
                    // row already in a table as Modified.
                    this[this.tableFieldReport.FRNUMColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests the stored value for DBNull without casting. Call it before reading FRNUM to
            /// avoid the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFRNUMNull() {
                return this.IsNull(this.tableFieldReport.FRNUMColumn);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportWeatherSiteConditionRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cached at construction so that each property can reach its column
            /// without casting Table every time.
            /// </summary>
            private FieldReportWeatherSiteConditionDataTable tableFieldReportWeatherSiteCondition;
            
            /// <summary>
            /// Only a DataTable can supply a DataRowBuilder, so these rows come into being only
            /// through the weather table's row factory.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportWeatherSiteConditionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires this row to be built by a
                // FieldReportWeatherSiteConditionDataTable. Any other table type would make it
                // throw.
                this.tableFieldReportWeatherSiteCondition = ((FieldReportWeatherSiteConditionDataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no try/catch, so a DBNull value surfaces as a raw
            /// InvalidCastException rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WTID {
                get {
                    return ((double)(this[this.tableFieldReportWeatherSiteCondition.WTIDColumn]));
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Reading a DBNull value throws StrongTypingException, so check the value for DBNull
            /// before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WTFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWeatherSiteCondition.WTFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTFRID\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTFRIDColumn] = value;
                }
            }
            
            /// <summary>
            /// The weather from and to times are strings, so comparing WTFRTIM with WTTOTIM is a
            /// text comparison, not a time comparison.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTFRTIM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTFRTIMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTFRTIM\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTFRTIMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTTOTIM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTTOTIMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTTOTIM\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTTOTIMColumn] = value;
                }
            }
            
            /// <summary>
            /// Text. A DBNull value raises StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTWTHR {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTWTHRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTWTHR\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTWTHRColumn] = value;
                }
            }
            
            /// <summary>
            /// A double that cannot hold DBNull as a typed value. An unset value throws when read
            /// rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WTPRCPT {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWeatherSiteCondition.WTPRCPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTPRCPT\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTPRCPTColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportEquipmentRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The equipment row that the notification concerns. It is set once in the constructor
            /// and never replaced.
            /// </summary>
            private FieldReportEquipmentRow eventRow;
            
            /// <summary>
            /// What happened to the row, such as Add, Change or Delete, taken from DataRowAction.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Captures the row and action as given. Neither is checked, so a null row is stored as
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportEquipmentRowChangeEvent(FieldReportEquipmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Gives handlers the typed equipment row without a cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportEquipmentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Lets a handler tell an addition from a change or deletion before it reads the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportWeatherSiteConditionRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The weather row that the notification concerns. It is set once in the constructor.
            /// </summary>
            private FieldReportWeatherSiteConditionRow eventRow;
            
            /// <summary>
            /// The DataRowAction applied to the weather row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments unchanged and never checks them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionRowChangeEvent(FieldReportWeatherSiteConditionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Gives handlers the typed weather row without a cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Lets a handler branch on Add, Change, Delete or the other DataRowAction values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
