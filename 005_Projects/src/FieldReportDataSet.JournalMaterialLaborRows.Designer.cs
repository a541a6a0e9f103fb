namespace Sage.FieldReports.Entities {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        public partial class FieldReportJournalEntryRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime JCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportJournalEntry.JCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JCUST2\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool JCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportJournalEntry.JCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JCUST3\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double JCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportJournalEntry.JCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JCUST4\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JSTAMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportJournalEntry.JSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JSTAMP\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime JDSTAMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportJournalEntry.JDSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JDSTAMP\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JDSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime JTSTAMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportJournalEntry.JTSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JTSTAMP\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JTSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportJournalEntry_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportJournalEntry_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJFRIDNull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJFRIDNull() {
                this[this.tableFieldReportJournalEntry.JFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJDESCNull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JDESCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJDESCNull() {
                this[this.tableFieldReportJournalEntry.JDESCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJCATNull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JCATColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJCATNull() {
                this[this.tableFieldReportJournalEntry.JCATColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJTIMENull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JTIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJTIMENull() {
                this[this.tableFieldReportJournalEntry.JTIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJCUST1Null() {
                return this.IsNull(this.tableFieldReportJournalEntry.JCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJCUST1Null() {
                this[this.tableFieldReportJournalEntry.JCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJCUST2Null() {
                return this.IsNull(this.tableFieldReportJournalEntry.JCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJCUST2Null() {
                this[this.tableFieldReportJournalEntry.JCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJCUST3Null() {
                return this.IsNull(this.tableFieldReportJournalEntry.JCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJCUST3Null() {
                this[this.tableFieldReportJournalEntry.JCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJCUST4Null() {
                return this.IsNull(this.tableFieldReportJournalEntry.JCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJCUST4Null() {
                this[this.tableFieldReportJournalEntry.JCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJSTAMPNull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJSTAMPNull() {
                this[this.tableFieldReportJournalEntry.JSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJDSTAMPNull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JDSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJDSTAMPNull() {
                this[this.tableFieldReportJournalEntry.JDSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJTSTAMPNull() {
                return this.IsNull(this.tableFieldReportJournalEntry.JTSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJTSTAMPNull() {
                this[this.tableFieldReportJournalEntry.JTSTAMPColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportMaterialRow : global::System.Data.DataRow {
            
            private FieldReportMaterialDataTable tableFieldReportMaterial;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportMaterialRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportMaterial = ((FieldReportMaterialDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MTID {
                get {
                    return ((double)(this[this.tableFieldReportMaterial.MTIDColumn]));
                }
                set {
                    this[this.tableFieldReportMaterial.MTIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MTFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportMaterial.MTFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTFRID\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTTNUM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTTNUM\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTTNUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTRDDTM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTRDDTMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTRDDTM\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTRDDTMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MTQTY {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportMaterial.MTQTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTQTY\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTQTYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTQTUOM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTQTUOMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTQTUOM\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTQTUOMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTDESC {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTDESC\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTDESCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTPO {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTPOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTPO\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTPOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTCUST1\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MTCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportMaterial.MTCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTCUST2\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool MTCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportMaterial.MTCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTCUST3\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MTCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportMaterial.MTCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTCUST4\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MTSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportMaterial.MTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTSTMP\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MTDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportMaterial.MTDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTDSTMP\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MTTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportMaterial.MTTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MTTSTMP\' in table \'FieldReportMaterial\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportMaterial.MTTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportMaterial_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportMaterial_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTFRIDNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTFRIDNull() {
                this[this.tableFieldReportMaterial.MTFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTTNUMNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTTNUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTTNUMNull() {
                this[this.tableFieldReportMaterial.MTTNUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTRDDTMNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTRDDTMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTRDDTMNull() {
                this[this.tableFieldReportMaterial.MTRDDTMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTQTYNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTQTYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTQTYNull() {
                this[this.tableFieldReportMaterial.MTQTYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTQTUOMNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTQTUOMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTQTUOMNull() {
                this[this.tableFieldReportMaterial.MTQTUOMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTDESCNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTDESCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTDESCNull() {
                this[this.tableFieldReportMaterial.MTDESCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTPONull() {
                return this.IsNull(this.tableFieldReportMaterial.MTPOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTPONull() {
                this[this.tableFieldReportMaterial.MTPOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTCUST1Null() {
                return this.IsNull(this.tableFieldReportMaterial.MTCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTCUST1Null() {
                this[this.tableFieldReportMaterial.MTCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTCUST2Null() {
                return this.IsNull(this.tableFieldReportMaterial.MTCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTCUST2Null() {
                this[this.tableFieldReportMaterial.MTCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTCUST3Null() {
                return this.IsNull(this.tableFieldReportMaterial.MTCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTCUST3Null() {
                this[this.tableFieldReportMaterial.MTCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTCUST4Null() {
                return this.IsNull(this.tableFieldReportMaterial.MTCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTCUST4Null() {
                this[this.tableFieldReportMaterial.MTCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTSTMPNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTSTMPNull() {
                this[this.tableFieldReportMaterial.MTSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTDSTMPNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTDSTMPNull() {
                this[this.tableFieldReportMaterial.MTDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMTTSTMPNull() {
                return this.IsNull(this.tableFieldReportMaterial.MTTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMTTSTMPNull() {
                this[this.tableFieldReportMaterial.MTTSTMPColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportLaborRow : global::System.Data.DataRow {
            
            private FieldReportLaborDataTable tableFieldReportLabor;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportLaborRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportLabor = ((FieldReportLaborDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LID {
                get {
                    return ((double)(this[this.tableFieldReportLabor.LIDColumn]));
                }
                set {
                    this[this.tableFieldReportLabor.LIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportLabor.LFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LFRID\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LREGHRS {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportLabor.LREGHRSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LREGHRS\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LREGHRSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LOVTHRS {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportLabor.LOVTHRSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LOVTHRS\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LOVTHRSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportLabor.LCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LCUST1\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportLabor.LCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LCUST2\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool LCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportLabor.LCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LCUST3\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportLabor.LCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LCUST4\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LSTAMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportLabor.LSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LSTAMP\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LDSTAMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportLabor.LDSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LDSTAMP\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LDSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LTSTAMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportLabor.LTSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LTSTAMP\' in table \'FieldReportLabor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportLabor.LTSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportLabor_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportLabor_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLFRIDNull() {
                return this.IsNull(this.tableFieldReportLabor.LFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLFRIDNull() {
                this[this.tableFieldReportLabor.LFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLREGHRSNull() {
                return this.IsNull(this.tableFieldReportLabor.LREGHRSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLREGHRSNull() {
                this[this.tableFieldReportLabor.LREGHRSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLOVTHRSNull() {
                return this.IsNull(this.tableFieldReportLabor.LOVTHRSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLOVTHRSNull() {
                this[this.tableFieldReportLabor.LOVTHRSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLCUST1Null() {
                return this.IsNull(this.tableFieldReportLabor.LCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLCUST1Null() {
                this[this.tableFieldReportLabor.LCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLCUST2Null() {
                return this.IsNull(this.tableFieldReportLabor.LCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLCUST2Null() {
                this[this.tableFieldReportLabor.LCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLCUST3Null() {
                return this.IsNull(this.tableFieldReportLabor.LCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLCUST3Null() {
                this[this.tableFieldReportLabor.LCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLCUST4Null() {
                return this.IsNull(this.tableFieldReportLabor.LCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLCUST4Null() {
                this[this.tableFieldReportLabor.LCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLSTAMPNull() {
                return this.IsNull(this.tableFieldReportLabor.LSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLSTAMPNull() {
                this[this.tableFieldReportLabor.LSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLDSTAMPNull() {
                return this.IsNull(this.tableFieldReportLabor.LDSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLDSTAMPNull() {
                this[this.tableFieldReportLabor.LDSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLTSTAMPNull() {
                return this.IsNull(this.tableFieldReportLabor.LTSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLTSTAMPNull() {
                this[this.tableFieldReportLabor.LTSTAMPColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
