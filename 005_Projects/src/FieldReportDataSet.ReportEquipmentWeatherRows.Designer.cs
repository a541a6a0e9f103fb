#pragma warning disable 1591

namespace Sage.FieldReports.Entities {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportRow : global::System.Data.DataRow {
            
            private FieldReportDataTable tableFieldReport;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReport = ((FieldReportDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FRID {
                get {
                    return ((double)(this[this.tableFieldReport.FRIDColumn]));
                }
                set {
                    this[this.tableFieldReport.FRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FRJOB {
                get {
                    return ((string)(this[this.tableFieldReport.FRJOBColumn]));
                }
                set {
                    this[this.tableFieldReport.FRJOBColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FieldReportEquipmentRow : global::System.Data.DataRow {
            
            private FieldReportEquipmentDataTable tableFieldReportEquipment;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportEquipmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportEquipment = ((FieldReportEquipmentDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EQID {
                get {
                    return ((double)(this[this.tableFieldReportEquipment.EQIDColumn]));
                }
                set {
                    this[this.tableFieldReportEquipment.EQIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EQFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEquipment.EQFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQFRID\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQUIP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEquipment.EQUIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQUIP\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQUIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQDESC {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEquipment.EQDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQDESC\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQDESCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EQAHRS {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEquipment.EQAHRSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQAHRS\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQAHRSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EQIHRS {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEquipment.EQIHRSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQIHRS\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQIHRSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EQREAD {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEquipment.EQREADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQREAD\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQREADColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQRDUOM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEquipment.EQRDUOMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQRDUOM\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQRDUOMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQOR {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEquipment.EQORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQOR\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEquipment.EQCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQCUST1\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EQCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportEquipment.EQCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQCUST2\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EQCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportEquipment.EQCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQCUST3\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EQCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEquipment.EQCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQCUST4\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EQSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEquipment.EQSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQSTMP\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EQDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportEquipment.EQDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQDSTMP\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EQTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportEquipment.EQTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EQTSTMP\' in table \'FieldReportEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEquipment.EQTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportEquipment_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportEquipment_FieldReport"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQFRIDNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQFRIDNull() {
                this[this.tableFieldReportEquipment.EQFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQUIPNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQUIPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQUIPNull() {
                this[this.tableFieldReportEquipment.EQUIPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQDESCNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQDESCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQDESCNull() {
                this[this.tableFieldReportEquipment.EQDESCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQAHRSNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQAHRSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQAHRSNull() {
                this[this.tableFieldReportEquipment.EQAHRSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQIHRSNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQIHRSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQIHRSNull() {
                this[this.tableFieldReportEquipment.EQIHRSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQREADNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQREADColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQREADNull() {
                this[this.tableFieldReportEquipment.EQREADColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQRDUOMNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQRDUOMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQRDUOMNull() {
                this[this.tableFieldReportEquipment.EQRDUOMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQORNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQORNull() {
                this[this.tableFieldReportEquipment.EQORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQCUST1Null() {
                return this.IsNull(this.tableFieldReportEquipment.EQCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQCUST1Null() {
                this[this.tableFieldReportEquipment.EQCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQCUST2Null() {
                return this.IsNull(this.tableFieldReportEquipment.EQCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQCUST2Null() {
                this[this.tableFieldReportEquipment.EQCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQCUST3Null() {
                return this.IsNull(this.tableFieldReportEquipment.EQCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQCUST3Null() {
                this[this.tableFieldReportEquipment.EQCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQCUST4Null() {
                return this.IsNull(this.tableFieldReportEquipment.EQCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQCUST4Null() {
                this[this.tableFieldReportEquipment.EQCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQSTMPNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQSTMPNull() {
                this[this.tableFieldReportEquipment.EQSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQDSTMPNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQDSTMPNull() {
                this[this.tableFieldReportEquipment.EQDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQTSTMPNull() {
                return this.IsNull(this.tableFieldReportEquipment.EQTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQTSTMPNull() {
                this[this.tableFieldReportEquipment.EQTSTMPColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FieldReportWeatherSiteConditionRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTPRUOM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTPRUOMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTPRUOM\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTPRUOMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTHMDTY {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTHMDTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTHMDTY\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTHMDTYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTWIND {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTWINDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTWIND\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTWINDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTSKY {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTSKYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTSKY\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTSKYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WTTMP {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWeatherSiteCondition.WTTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTTMP\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTTMUOM {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTTMUOMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTTMUOM\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTTMUOMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTGDCDN {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTGDCDNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTGDCDN\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTGDCDNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTCUST1\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WTCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWeatherSiteCondition.WTCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTCUST2\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WTCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportWeatherSiteCondition.WTCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTCUST3\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double WTCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportWeatherSiteCondition.WTCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTCUST4\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WTSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportWeatherSiteCondition.WTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTSTMP\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WTDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWeatherSiteCondition.WTDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTDSTMP\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime WTTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportWeatherSiteCondition.WTTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WTTSTMP\' in table \'FieldReportWeatherSiteCondition\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportWeatherSiteCondition.WTTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldReportRow FieldReportRow {
                get {
                    return ((FieldReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FieldReportWeatherSiteCondition_FieldReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FieldReportWeatherSiteCondition_FieldReport"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTFRIDNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTFRIDNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTFRTIMNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTFRTIMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTFRTIMNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTFRTIMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTTOTIMNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTTOTIMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTTOTIMNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTTOTIMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTWTHRNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTWTHRColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTWTHRNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTWTHRColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTPRCPTNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTPRCPTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTPRCPTNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTPRCPTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTPRUOMNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTPRUOMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTPRUOMNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTPRUOMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTHMDTYNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTHMDTYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTHMDTYNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTHMDTYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTWINDNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTWINDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTWINDNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTWINDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTSKYNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTSKYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTSKYNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTSKYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTTMPNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTTMPNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTTMUOMNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTTMUOMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTTMUOMNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTTMUOMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTGDCDNNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTGDCDNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTGDCDNNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTGDCDNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTCUST1Null() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTCUST1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTCUST1Null() {
                this[this.tableFieldReportWeatherSiteCondition.WTCUST1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTCUST2Null() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTCUST2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTCUST2Null() {
                this[this.tableFieldReportWeatherSiteCondition.WTCUST2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTCUST3Null() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTCUST3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTCUST3Null() {
                this[this.tableFieldReportWeatherSiteCondition.WTCUST3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTCUST4Null() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTCUST4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTCUST4Null() {
                this[this.tableFieldReportWeatherSiteCondition.WTCUST4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTSTMPNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTSTMPNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTDSTMPNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTDSTMPNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWTTSTMPNull() {
                return this.IsNull(this.tableFieldReportWeatherSiteCondition.WTTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWTTSTMPNull() {
                this[this.tableFieldReportWeatherSiteCondition.WTTSTMPColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
