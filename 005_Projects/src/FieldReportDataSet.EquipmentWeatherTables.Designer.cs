namespace Sage.FieldReports.Entities {
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportEquipmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnEQID;
            
            private global::System.Data.DataColumn columnEQFRID;
            
            private global::System.Data.DataColumn columnEQUIP;
            
            private global::System.Data.DataColumn columnEQDESC;
            
            private global::System.Data.DataColumn columnEQAHRS;
            
            private global::System.Data.DataColumn columnEQIHRS;
            
            private global::System.Data.DataColumn columnEQREAD;
            
            private global::System.Data.DataColumn columnEQRDUOM;
            
            private global::System.Data.DataColumn columnEQOR;
            
            private global::System.Data.DataColumn columnEQCUST1;
            
            private global::System.Data.DataColumn columnEQCUST2;
            
            private global::System.Data.DataColumn columnEQCUST3;

            private global::System.Data.DataColumn columnEQCUST4;

            private global::System.Data.DataColumn columnEQSTMP;

            private global::System.Data.DataColumn columnEQDSTMP;

            private global::System.Data.DataColumn columnEQTSTMP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportEquipmentDataTable() {
                this.TableName = "FieldReportEquipment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportEquipmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected FieldReportEquipmentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIDColumn {
                get {
                    return this.columnEQID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQFRIDColumn {
                get {
                    return this.columnEQFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQUIPColumn {
                get {
                    return this.columnEQUIP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQDESCColumn {
                get {
                    return this.columnEQDESC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQAHRSColumn {
                get {
                    return this.columnEQAHRS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIHRSColumn {
                get {
                    return this.columnEQIHRS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQREADColumn {
                get {
                    return this.columnEQREAD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQRDUOMColumn {
                get {
                    return this.columnEQRDUOM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQORColumn {
                get {
                    return this.columnEQOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQCUST1Column {
                get {
                    return this.columnEQCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQCUST2Column {
                get {
                    return this.columnEQCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQCUST3Column {
                get {
                    return this.columnEQCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQCUST4Column {
                get {
                    return this.columnEQCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQSTMPColumn {
                get {
                    return this.columnEQSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQDSTMPColumn {
                get {
                    return this.columnEQDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQTSTMPColumn {
                get {
                    return this.columnEQTSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportEquipmentRow this[int index] {
                get {
                    return ((FieldReportEquipmentRow)(this.Rows[index]));
                }
            }
            
            public event FieldReportEquipmentRowChangeEventHandler FieldReportEquipmentRowChanging;
            
            public event FieldReportEquipmentRowChangeEventHandler FieldReportEquipmentRowChanged;
            
            public event FieldReportEquipmentRowChangeEventHandler FieldReportEquipmentRowDeleting;
            
            public event FieldReportEquipmentRowChangeEventHandler FieldReportEquipmentRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFieldReportEquipmentRow(FieldReportEquipmentRow row) {
                this.Rows.Add(row);
            }

        }

        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportWeatherSiteConditionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnWTID;
            
            private global::System.Data.DataColumn columnWTFRID;
            
            private global::System.Data.DataColumn columnWTFRTIM;
            
            private global::System.Data.DataColumn columnWTTOTIM;
            
            private global::System.Data.DataColumn columnWTWTHR;
            
            private global::System.Data.DataColumn columnWTPRCPT;
            
            private global::System.Data.DataColumn columnWTPRUOM;
            
            private global::System.Data.DataColumn columnWTHMDTY;
            
            private global::System.Data.DataColumn columnWTWIND;
            
            private global::System.Data.DataColumn columnWTSKY;
            
            private global::System.Data.DataColumn columnWTTMP;
            
            private global::System.Data.DataColumn columnWTTMUOM;
            
            private global::System.Data.DataColumn columnWTGDCDN;
            
            private global::System.Data.DataColumn columnWTCUST1;
            
            private global::System.Data.DataColumn columnWTCUST2;
            
            private global::System.Data.DataColumn columnWTCUST3;
            
            private global::System.Data.DataColumn columnWTCUST4;
            
            private global::System.Data.DataColumn columnWTSTMP;
            
            private global::System.Data.DataColumn columnWTDSTMP;
            
            private global::System.Data.DataColumn columnWTTSTMP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionDataTable() {
                this.TableName = "FieldReportWeatherSiteCondition";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportWeatherSiteConditionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected FieldReportWeatherSiteConditionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTIDColumn {
                get {
                    return this.columnWTID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTFRIDColumn {
                get {
                    return this.columnWTFRID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTFRTIMColumn {
                get {
                    return this.columnWTFRTIM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTTOTIMColumn {
                get {
                    return this.columnWTTOTIM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTWTHRColumn {
                get {
                    return this.columnWTWTHR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTPRCPTColumn {
                get {
                    return this.columnWTPRCPT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTPRUOMColumn {
                get {
                    return this.columnWTPRUOM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTHMDTYColumn {
                get {
                    return this.columnWTHMDTY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTWINDColumn {
                get {
                    return this.columnWTWIND;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTSKYColumn {
                get {
                    return this.columnWTSKY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTTMPColumn {
                get {
                    return this.columnWTTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTTMUOMColumn {
                get {
                    return this.columnWTTMUOM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTGDCDNColumn {
                get {
                    return this.columnWTGDCDN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTCUST1Column {
                get {
                    return this.columnWTCUST1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTCUST2Column {
                get {
                    return this.columnWTCUST2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTCUST3Column {
                get {
                    return this.columnWTCUST3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTCUST4Column {
                get {
                    return this.columnWTCUST4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTSTMPColumn {
                get {
                    return this.columnWTSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTDSTMPColumn {
                get {
                    return this.columnWTDSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WTTSTMPColumn {
                get {
                    return this.columnWTTSTMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionRow this[int index] {
                get {
                    return ((FieldReportWeatherSiteConditionRow)(this.Rows[index]));
                }
            }
            
            public event FieldReportWeatherSiteConditionRowChangeEventHandler FieldReportWeatherSiteConditionRowChanging;
            
            public event FieldReportWeatherSiteConditionRowChangeEventHandler FieldReportWeatherSiteConditionRowChanged;
            
            public event FieldReportWeatherSiteConditionRowChangeEventHandler FieldReportWeatherSiteConditionRowDeleting;
            
            public event FieldReportWeatherSiteConditionRowChangeEventHandler FieldReportWeatherSiteConditionRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFieldReportWeatherSiteConditionRow(FieldReportWeatherSiteConditionRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionRow AddFieldReportWeatherSiteConditionRow(double WTID, FieldReportRow parentFieldReportRowByFK_FieldReportWeatherSiteCondition_FieldReport, string WTFRTIM, string WTTOTIM, string WTWTHR, double WTPRCPT, string WTPRUOM, string WTHMDTY, string WTWIND, string WTSKY, double WTTMP, string WTTMUOM, string WTGDCDN, string WTCUST1, System.DateTime WTCUST2, bool WTCUST3, double WTCUST4, string WTSTMP, System.DateTime WTDSTMP, System.DateTime WTTSTMP) {
                FieldReportWeatherSiteConditionRow rowFieldReportWeatherSiteConditionRow = ((FieldReportWeatherSiteConditionRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        WTID,
                        null,
                        WTFRTIM,
                        WTTOTIM,
                        WTWTHR,
                        WTPRCPT,
                        WTPRUOM,
                        WTHMDTY,
                        WTWIND,
                        WTSKY,
                        WTTMP,
                        WTTMUOM,
                        WTGDCDN,
                        WTCUST1,
                        WTCUST2,
                        WTCUST3,
                        WTCUST4,
                        WTSTMP,
                        WTDSTMP,
                        WTTSTMP};
                if ((parentFieldReportRowByFK_FieldReportWeatherSiteCondition_FieldReport != null)) {
                    columnValuesArray[1] = parentFieldReportRowByFK_FieldReportWeatherSiteCondition_FieldReport[0];
                }
                rowFieldReportWeatherSiteConditionRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFieldReportWeatherSiteConditionRow);
                return rowFieldReportWeatherSiteConditionRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionRow FindByWTID(double WTID) {
                return ((FieldReportWeatherSiteConditionRow)(this.Rows.Find(new object[] {
                            WTID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FieldReportWeatherSiteConditionDataTable cln = ((FieldReportWeatherSiteConditionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FieldReportWeatherSiteConditionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWTID = base.Columns["WTID"];
                this.columnWTFRID = base.Columns["WTFRID"];
                this.columnWTFRTIM = base.Columns["WTFRTIM"];
                this.columnWTTOTIM = base.Columns["WTTOTIM"];
                this.columnWTWTHR = base.Columns["WTWTHR"];
                this.columnWTPRCPT = base.Columns["WTPRCPT"];
                this.columnWTPRUOM = base.Columns["WTPRUOM"];
                this.columnWTHMDTY = base.Columns["WTHMDTY"];
                this.columnWTWIND = base.Columns["WTWIND"];
                this.columnWTSKY = base.Columns["WTSKY"];
                this.columnWTTMP = base.Columns["WTTMP"];
                this.columnWTTMUOM = base.Columns["WTTMUOM"];
                this.columnWTGDCDN = base.Columns["WTGDCDN"];
                this.columnWTCUST1 = base.Columns["WTCUST1"];
                this.columnWTCUST2 = base.Columns["WTCUST2"];
                this.columnWTCUST3 = base.Columns["WTCUST3"];
                this.columnWTCUST4 = base.Columns["WTCUST4"];
                this.columnWTSTMP = base.Columns["WTSTMP"];
                this.columnWTDSTMP = base.Columns["WTDSTMP"];
                this.columnWTTSTMP = base.Columns["WTTSTMP"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWTID = new global::System.Data.DataColumn("WTID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTID);
                this.columnWTFRID = new global::System.Data.DataColumn("WTFRID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTFRID);
                this.columnWTFRTIM = new global::System.Data.DataColumn("WTFRTIM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTFRTIM);
                this.columnWTTOTIM = new global::System.Data.DataColumn("WTTOTIM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTTOTIM);
                this.columnWTWTHR = new global::System.Data.DataColumn("WTWTHR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTWTHR);
                this.columnWTPRCPT = new global::System.Data.DataColumn("WTPRCPT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTPRCPT);
                this.columnWTPRUOM = new global::System.Data.DataColumn("WTPRUOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTPRUOM);
                this.columnWTHMDTY = new global::System.Data.DataColumn("WTHMDTY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTHMDTY);
                this.columnWTWIND = new global::System.Data.DataColumn("WTWIND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTWIND);
                this.columnWTSKY = new global::System.Data.DataColumn("WTSKY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTSKY);
                this.columnWTTMP = new global::System.Data.DataColumn("WTTMP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTTMP);
                this.columnWTTMUOM = new global::System.Data.DataColumn("WTTMUOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTTMUOM);
                this.columnWTGDCDN = new global::System.Data.DataColumn("WTGDCDN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTGDCDN);
                this.columnWTCUST1 = new global::System.Data.DataColumn("WTCUST1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTCUST1);
                this.columnWTCUST2 = new global::System.Data.DataColumn("WTCUST2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTCUST2);
                this.columnWTCUST3 = new global::System.Data.DataColumn("WTCUST3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTCUST3);
                this.columnWTCUST4 = new global::System.Data.DataColumn("WTCUST4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTCUST4);
                this.columnWTSTMP = new global::System.Data.DataColumn("WTSTMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTSTMP);
                this.columnWTDSTMP = new global::System.Data.DataColumn("WTDSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTDSTMP);
                this.columnWTTSTMP = new global::System.Data.DataColumn("WTTSTMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWTTSTMP);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint12", new global::System.Data.DataColumn[] {
                                this.columnWTID}, true));
                this.columnWTID.AllowDBNull = false;
                this.columnWTID.Unique = true;
                this.columnWTFRTIM.MaxLength = 50;
                this.columnWTTOTIM.MaxLength = 50;
                this.columnWTWTHR.MaxLength = 50;
                this.columnWTPRUOM.MaxLength = 20;
                this.columnWTHMDTY.MaxLength = 50;
                this.columnWTWIND.MaxLength = 50;
                this.columnWTSKY.MaxLength = 50;
                this.columnWTTMUOM.MaxLength = 20;
                this.columnWTGDCDN.MaxLength = 50;
                this.columnWTCUST1.MaxLength = 101;
                this.columnWTSTMP.MaxLength = 20;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportWeatherSiteConditionRow NewFieldReportWeatherSiteConditionRow() {
                return ((FieldReportWeatherSiteConditionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldReportWeatherSiteConditionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldReportWeatherSiteConditionRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FieldReportWeatherSiteConditionRowChanged != null)) {
                    this.FieldReportWeatherSiteConditionRowChanged(this, new FieldReportWeatherSiteConditionRowChangeEvent(((FieldReportWeatherSiteConditionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FieldReportWeatherSiteConditionRowChanging != null)) {
                    this.FieldReportWeatherSiteConditionRowChanging(this, new FieldReportWeatherSiteConditionRowChangeEvent(((FieldReportWeatherSiteConditionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FieldReportWeatherSiteConditionRowDeleted != null)) {
                    this.FieldReportWeatherSiteConditionRowDeleted(this, new FieldReportWeatherSiteConditionRowChangeEvent(((FieldReportWeatherSiteConditionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FieldReportWeatherSiteConditionRowDeleting != null)) {
                    this.FieldReportWeatherSiteConditionRowDeleting(this, new FieldReportWeatherSiteConditionRowChangeEvent(((FieldReportWeatherSiteConditionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveFieldReportWeatherSiteConditionRow(FieldReportWeatherSiteConditionRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                FieldReportDataSet ds = new FieldReportDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "FieldReportWeatherSiteConditionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
