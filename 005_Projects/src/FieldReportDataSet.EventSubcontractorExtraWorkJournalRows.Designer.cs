namespace Sage.FieldReports.Entities {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FieldReportEventRow : global::System.Data.DataRow {
            
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportEvent_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportEvent_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVFRIDNull() {
                return this.IsNull(this.tableFieldReportEvent.EVFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVFRIDNull() {
                this[this.tableFieldReportEvent.EVFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVTYPENull() {
                return this.IsNull(this.tableFieldReportEvent.EVTYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVTYPENull() {
                this[this.tableFieldReportEvent.EVTYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVFRTMENull() {
                return this.IsNull(this.tableFieldReportEvent.EVFRTMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVFRTMENull() {
                this[this.tableFieldReportEvent.EVFRTMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVTOTMENull() {
                return this.IsNull(this.tableFieldReportEvent.EVTOTMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVTOTMENull() {
                this[this.tableFieldReportEvent.EVTOTMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVEQUIPNull() {
                return this.IsNull(this.tableFieldReportEvent.EVEQUIPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVEQUIPNull() {
                this[this.tableFieldReportEvent.EVEQUIPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVEQDESNull() {
                return this.IsNull(this.tableFieldReportEvent.EVEQDESColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVEQDESNull() {
                this[this.tableFieldReportEvent.EVEQDESColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVCUST1Null() {
                return this.IsNull(this.tableFieldReportEvent.EVCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVCUST1Null() {
                this[this.tableFieldReportEvent.EVCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVCUST2Null() {
                return this.IsNull(this.tableFieldReportEvent.EVCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVCUST2Null() {
                this[this.tableFieldReportEvent.EVCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVCUST3Null() {
                return this.IsNull(this.tableFieldReportEvent.EVCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVCUST3Null() {
                this[this.tableFieldReportEvent.EVCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVCUST4Null() {
                return this.IsNull(this.tableFieldReportEvent.EVCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVCUST4Null() {
                this[this.tableFieldReportEvent.EVCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVSTMPNull() {
                return this.IsNull(this.tableFieldReportEvent.EVSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVSTMPNull() {
                this[this.tableFieldReportEvent.EVSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVDSTMPNull() {
                return this.IsNull(this.tableFieldReportEvent.EVDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVDSTMPNull() {
                this[this.tableFieldReportEvent.EVDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEVTSTMPNull() {
                return this.IsNull(this.tableFieldReportEvent.EVTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEVTSTMPNull() {
                this[this.tableFieldReportEvent.EVTSTMPColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportSubcontractorRow : global::System.Data.DataRow {
            
            private FieldReportSubcontractorDataTable tableFieldReportSubcontractor;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportSubcontractorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportSubcontractor = ((FieldReportSubcontractorDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SUBID {
                get {
                    return ((double)(this[this.tableFieldReportSubcontractor.SUBIDColumn]));
                }
                set {
                    this[this.tableFieldReportSubcontractor.SUBIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportSubcontractor.SFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SFRID\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string STRADE {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportSubcontractor.STRADEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'STRADE\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.STRADEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportSubcontractor.SCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCUST1\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportSubcontractor.SCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCUST2\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportSubcontractor.SCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCUST3\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportSubcontractor.SCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCUST4\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SSTAMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportSubcontractor.SSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SSTAMP\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SDSTAMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportSubcontractor.SDSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SDSTAMP\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.SDSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime STSTAMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportSubcontractor.STSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'STSTAMP\' in table \'FieldReportSubcontractor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportSubcontractor.STSTAMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportSubcontractor_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportSubcontractor_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSFRIDNull() {
                return this.IsNull(this.tableFieldReportSubcontractor.SFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSFRIDNull() {
                this[this.tableFieldReportSubcontractor.SFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSTRADENull() {
                return this.IsNull(this.tableFieldReportSubcontractor.STRADEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSTRADENull() {
                this[this.tableFieldReportSubcontractor.STRADEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCUST1Null() {
                return this.IsNull(this.tableFieldReportSubcontractor.SCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCUST1Null() {
                this[this.tableFieldReportSubcontractor.SCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCUST2Null() {
                return this.IsNull(this.tableFieldReportSubcontractor.SCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCUST2Null() {
                this[this.tableFieldReportSubcontractor.SCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCUST3Null() {
                return this.IsNull(this.tableFieldReportSubcontractor.SCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCUST3Null() {
                this[this.tableFieldReportSubcontractor.SCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCUST4Null() {
                return this.IsNull(this.tableFieldReportSubcontractor.SCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCUST4Null() {
                this[this.tableFieldReportSubcontractor.SCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSSTAMPNull() {
                return this.IsNull(this.tableFieldReportSubcontractor.SSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSSTAMPNull() {
                this[this.tableFieldReportSubcontractor.SSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSDSTAMPNull() {
                return this.IsNull(this.tableFieldReportSubcontractor.SDSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSDSTAMPNull() {
                this[this.tableFieldReportSubcontractor.SDSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSTSTAMPNull() {
                return this.IsNull(this.tableFieldReportSubcontractor.STSTAMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSTSTAMPNull() {
                this[this.tableFieldReportSubcontractor.STSTAMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportSubcontractorHoursWorkedRow[] GetFieldReportSubcontractorHoursWorkedRows() {
                if ((this.Table.ChildRelations["FK_FieldReportSubcontractorHoursWorked_FieldReportSubcontractor"] == null)) {
                    return new FieldReportSubcontractorHoursWorkedRow[0];
                }
                else {
                    return ((FieldReportSubcontractorHoursWorkedRow[])(base.GetChildRows(this.Table.ChildRelations["FK_FieldReportSubcontractorHoursWorked_FieldReportSubcontractor"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportExtraWorkOrderChangeOrderRow : global::System.Data.DataRow {
            
            private FieldReportExtraWorkOrderChangeOrderDataTable tableFieldReportExtraWorkOrderChangeOrder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportExtraWorkOrderChangeOrderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportExtraWorkOrderChangeOrder = ((FieldReportExtraWorkOrderChangeOrderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EXID {
                get {
                    return ((double)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXIDColumn]));
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EXFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXFRID\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXTYPE {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXTYPE\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXTYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXIDNUM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXIDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXIDNUM\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXIDNUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXDESC {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXDESC\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXDESCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXCUST1\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXCUST2\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EXCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXCUST3\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EXCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXCUST4\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXSTMP\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXDSTMP\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportExtraWorkOrderChangeOrder.EXTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXTSTMP\' in table \'FieldReportExtraWorkOrderChangeOrder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportExtraWorkOrderChangeOrder.EXTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportExtraWorkOrderChangeOrder_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportExtraWorkOrderChangeOrder_FieldReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXFRIDNull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXFRIDNull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTYPENull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXTYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTYPENull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXTYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXIDNUMNull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXIDNUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXIDNUMNull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXIDNUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXDESCNull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXDESCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXDESCNull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXDESCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXCUST1Null() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXCUST1Null() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXCUST2Null() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXCUST2Null() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXCUST3Null() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXCUST3Null() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXCUST4Null() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXCUST4Null() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXSTMPNull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXSTMPNull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXDSTMPNull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXDSTMPNull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXTSTMPNull() {
                return this.IsNull(this.tableFieldReportExtraWorkOrderChangeOrder.EXTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXTSTMPNull() {
                this[this.tableFieldReportExtraWorkOrderChangeOrder.EXTSTMPColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportJournalEntryRow : global::System.Data.DataRow {
            
            private FieldReportJournalEntryDataTable tableFieldReportJournalEntry;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportJournalEntryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportJournalEntry = ((FieldReportJournalEntryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double JID {
                get {
                    return ((double)(this[this.tableFieldReportJournalEntry.JIDColumn]));
                }
                set {
                    this[this.tableFieldReportJournalEntry.JIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double JFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportJournalEntry.JFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JFRID\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JDESC {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportJournalEntry.JDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JDESC\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JDESCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JCAT {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportJournalEntry.JCATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JCAT\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JCATColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JTIME {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportJournalEntry.JTIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JTIME\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JTIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportJournalEntry.JCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JCUST1\' in table \'FieldReportJournalEntry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportJournalEntry.JCUST1Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
