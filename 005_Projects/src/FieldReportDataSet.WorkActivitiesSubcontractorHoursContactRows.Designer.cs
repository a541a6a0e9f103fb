#pragma warning disable 1591

namespace Sage.FieldReports.Entities {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("FieldReportDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FieldReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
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
                attribute2.FixedValue = "FieldReportDataTable";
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
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportWorkActivitiesAndProgressRow : global::System.Data.DataRow {
            
            private FieldReportWorkActivitiesAndProgressDataTable tableFieldReportWorkActivitiesAndProgress;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportWorkActivitiesAndProgressRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportWorkActivitiesAndProgress = ((FieldReportWorkActivitiesAndProgressDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WRID {
                get {
                    return ((double)(this[this.tableFieldReportWorkActivitiesAndProgress.WRIDColumn]));
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WRFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWorkActivitiesAndProgress.WRFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRFRID\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WRSTDT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWorkActivitiesAndProgress.WRSTDTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRSTDT\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRSTDTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WRENDDT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWorkActivitiesAndProgress.WRENDDTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRENDDT\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRENDDTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WRDESC {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWorkActivitiesAndProgress.WRDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRDESC\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRDESCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WREXTRA {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWorkActivitiesAndProgress.WREXTRAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WREXTRA\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WREXTRAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WRCC {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWorkActivitiesAndProgress.WRCCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRCC\' in table \'FieldReportWorkActivitiesAndProgress\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRCCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WRCAT {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWorkActivitiesAndProgress.WRCATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRCAT\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRCATColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WRPCTCP {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWorkActivitiesAndProgress.WRPCTCPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRPCTCP\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRPCTCPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WRPRUNT {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWorkActivitiesAndProgress.WRPRUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRPRUNT\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRPRUNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WRCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRCUST1\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WRCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRCUST2\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WRCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRCUST3\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WRCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRCUST4\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WRSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWorkActivitiesAndProgress.WRSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRSTMP\' in table \'FieldReportWorkActivitiesAndProgress\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WRDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWorkActivitiesAndProgress.WRDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRDSTMP\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WRTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWorkActivitiesAndProgress.WRTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WRTSTMP\' in table \'FieldReportWorkActivitiesAndProgress\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWorkActivitiesAndProgress.WRTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportWorkActivitiesAndProgress_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportWorkActivitiesAndProgress_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRFRIDNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRFRIDNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRSTDTNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRSTDTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRSTDTNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRSTDTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRENDDTNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRENDDTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRENDDTNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRENDDTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRDESCNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRDESCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRDESCNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRDESCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWREXTRANull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WREXTRAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWREXTRANull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WREXTRAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRCCNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRCCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRCCNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRCCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRCATNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRCATColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRCATNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRCATColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRPCTCPNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRPCTCPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRPCTCPNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRPCTCPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRPRUNTNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRPRUNTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRPRUNTNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRPRUNTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRCUST1Null() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRCUST1Null() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRCUST2Null() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRCUST2Null() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRCUST3Null() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRCUST3Null() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRCUST4Null() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRCUST4Null() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRSTMPNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRSTMPNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRDSTMPNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRDSTMPNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWRTSTMPNull() {
                return this.IsNull(this.tableFieldReportWorkActivitiesAndProgress.WRTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWRTSTMPNull() {
                this[this.tableFieldReportWorkActivitiesAndProgress.WRTSTMPColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportSubcontractorHoursWorkedRow : global::System.Data.DataRow {
            
            private FieldReportSubcontractorHoursWorkedDataTable tableFieldReportSubcontractorHoursWorked;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportSubcontractorHoursWorkedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportSubcontractorHoursWorked = ((FieldReportSubcontractorHoursWorkedDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SHWID {
                get {
                    return ((double)(this[this.tableFieldReportSubcontractorHoursWorked.SHWIDColumn]));
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHWIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SHSUBID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportSubcontractorHoursWorked.SHSUBIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHSUBID\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHSUBIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SHWCLS {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportSubcontractorHoursWorked.SHWCLSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHWCLS\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHWCLSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ushort SHHDCNT {
                get {
                    try {
                        return ((ushort)(this[this.tableFieldReportSubcontractorHoursWorked.SHHDCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHHDCNT\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHHDCNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SHHRSWD {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportSubcontractorHoursWorked.SHHRSWDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHHRSWD\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHHRSWDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SHSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportSubcontractorHoursWorked.SHSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHSTMP\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SHDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportSubcontractorHoursWorked.SHDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHDSTMP\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SHTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportSubcontractorHoursWorked.SHTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SHTSTMP\' in table \'FieldReportSubcontractorHoursWorked\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractorHoursWorked.SHTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportSubcontractorRow FieldReportSubcontractorRow {
                get {
                    return ((FieldReportSubcontractorRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportSubcontractorHoursWorked_FieldReportSubcontractor"]
                                )));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportSubcontractorHoursWorked_FieldReportSubcontractor"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHSUBIDNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHSUBIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHSUBIDNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHSUBIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHWCLSNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHWCLSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHWCLSNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHWCLSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHHDCNTNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHHDCNTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHHDCNTNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHHDCNTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHHRSWDNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHHRSWDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHHRSWDNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHHRSWDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHSTMPNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHSTMPNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHDSTMPNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHDSTMPNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSHTSTMPNull() {
                return this.IsNull(this.tableFieldReportSubcontractorHoursWorked.SHTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSHTSTMPNull() {
                this[this.tableFieldReportSubcontractorHoursWorked.SHTSTMPColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PJDocumentContactRow : global::System.Data.DataRow {
            
            private PJDocumentContactDataTable tablePJDocumentContact;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PJDocumentContactRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePJDocumentContact = ((PJDocumentContactDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DID {
                get {
                    return ((double)(this[this.tablePJDocumentContact.DIDColumn]));
                }
                set {
                    this[this.tablePJDocumentContact.DIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DCTYPE {
                get {
                    return ((short)(this[this.tablePJDocumentContact.DCTYPEColumn]));
                }
                set {
                    this[this.tablePJDocumentContact.DCTYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public uint DSEQ {
                get {
                    return ((uint)(this[this.tablePJDocumentContact.DSEQColumn]));
                }
                set {
                    this[this.tablePJDocumentContact.DSEQColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DCID {
                get {
                    try {
                        return ((string)(this[this.tablePJDocumentContact.DCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DCID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DCIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
