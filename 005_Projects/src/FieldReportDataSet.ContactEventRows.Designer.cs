namespace Sage.FieldReports.Entities {
    
    
    public partial class FieldReportDataSet : global::System.Data.DataSet {
        
        public partial class PJDocumentContactRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDJOB {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDJOBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDJOB\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDJOBColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DDTYPE {
                get {
                    try {
                        return ((short)(this[this.tablePJDocumentContact.DDTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDTYPE\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDTYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDTID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDTID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDTIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDRID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDRID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDSID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDSIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDSID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDSIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDMID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDMIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDMID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDMIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDMIID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDMIIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDMIID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDMIIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDMAID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDMAIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDMAID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDMAIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDDRID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDDRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDDRID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDDRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDCID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDCID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDCIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDCEID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDCEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDCEID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDCEIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDCEDID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDCEDIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDCEDID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDCEDIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDCOID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDCOIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDCOID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDCOIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDCCID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDCCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDCCID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDCCIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDCCDID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDCCDIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDCCDID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDCCDIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFRID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFRID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFEQID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFEQIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFEQID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFEQIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFEVID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFEVIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFEVID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFEVIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFEXID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFEXIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFEXID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFEXIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFRLID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFRLIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFRLID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFRLIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFRMID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFRMIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFRMID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFRMIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFSBID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFSBIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFSBID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFSBIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFRVID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFRVIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFRVID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFRVIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOSTMP {
                get {
                    try {
                        return ((string)(this[this.tablePJDocumentContact.DOSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOSTMP\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DOSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePJDocumentContact.DDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDSTMP\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePJDocumentContact.DTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DTSTMP\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DTSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDFWAID {
                get {
                    try {
                        return ((double)(this[this.tablePJDocumentContact.DDFWAIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DDFWAID\' in table \'PJDocumentContact\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePJDocumentContact.DDFWAIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDCIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DCIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDCIDNull() {
                this[this.tablePJDocumentContact.DCIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDJOBNull() {
                return this.IsNull(this.tablePJDocumentContact.DDJOBColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDJOBNull() {
                this[this.tablePJDocumentContact.DDJOBColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDTYPENull() {
                return this.IsNull(this.tablePJDocumentContact.DDTYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDTYPENull() {
                this[this.tablePJDocumentContact.DDTYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDTIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDTIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDTIDNull() {
                this[this.tablePJDocumentContact.DDTIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDRIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDRIDNull() {
                this[this.tablePJDocumentContact.DDRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDSIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDSIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDSIDNull() {
                this[this.tablePJDocumentContact.DDSIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDMIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDMIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDMIDNull() {
                this[this.tablePJDocumentContact.DDMIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDMIIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDMIIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDMIIDNull() {
                this[this.tablePJDocumentContact.DDMIIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDMAIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDMAIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDMAIDNull() {
                this[this.tablePJDocumentContact.DDMAIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDDRIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDDRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDDRIDNull() {
                this[this.tablePJDocumentContact.DDDRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDCIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDCIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDCIDNull() {
                this[this.tablePJDocumentContact.DDCIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDCEIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDCEIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDCEIDNull() {
                this[this.tablePJDocumentContact.DDCEIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDCEDIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDCEDIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDCEDIDNull() {
                this[this.tablePJDocumentContact.DDCEDIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDCOIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDCOIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDCOIDNull() {
                this[this.tablePJDocumentContact.DDCOIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDCCIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDCCIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDCCIDNull() {
                this[this.tablePJDocumentContact.DDCCIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDCCDIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDCCDIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDCCDIDNull() {
                this[this.tablePJDocumentContact.DDCCDIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFRIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFRIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFRIDNull() {
                this[this.tablePJDocumentContact.DDFRIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFEQIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFEQIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFEQIDNull() {
                this[this.tablePJDocumentContact.DDFEQIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFEVIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFEVIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFEVIDNull() {
                this[this.tablePJDocumentContact.DDFEVIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFEXIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFEXIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFEXIDNull() {
                this[this.tablePJDocumentContact.DDFEXIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFRLIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFRLIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFRLIDNull() {
                this[this.tablePJDocumentContact.DDFRLIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFRMIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFRMIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFRMIDNull() {
                this[this.tablePJDocumentContact.DDFRMIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFSBIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFSBIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFSBIDNull() {
                this[this.tablePJDocumentContact.DDFSBIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFRVIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFRVIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFRVIDNull() {
                this[this.tablePJDocumentContact.DDFRVIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOSTMPNull() {
                return this.IsNull(this.tablePJDocumentContact.DOSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOSTMPNull() {
                this[this.tablePJDocumentContact.DOSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDSTMPNull() {
                return this.IsNull(this.tablePJDocumentContact.DDSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDSTMPNull() {
                this[this.tablePJDocumentContact.DDSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDTSTMPNull() {
                return this.IsNull(this.tablePJDocumentContact.DTSTMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDTSTMPNull() {
                this[this.tablePJDocumentContact.DTSTMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDFWAIDNull() {
                return this.IsNull(this.tablePJDocumentContact.DDFWAIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDFWAIDNull() {
                this[this.tablePJDocumentContact.DDFWAIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FieldReportEventRow : global::System.Data.DataRow {
            
            private FieldReportEventDataTable tableFieldReportEvent;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldReportEventRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFieldReportEvent = ((FieldReportEventDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EVID {
                get {
                    return ((double)(this[this.tableFieldReportEvent.EVIDColumn]));
                }
                set {
                    this[this.tableFieldReportEvent.EVIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EVFRID {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEvent.EVFRIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVFRID\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVFRIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVTYPE {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVTYPE\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVTYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVFRTME {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVFRTMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVFRTME\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVFRTMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVTOTME {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVTOTMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVTOTME\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVTOTMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVEQUIP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVEQUIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVEQUIP\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVEQUIPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVEQDES {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVEQDESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVEQDES\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVEQDESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVCUST1 {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVCUST1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVCUST1\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVCUST1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EVCUST2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportEvent.EVCUST2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVCUST2\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVCUST2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EVCUST3 {
                get {
                    try {
                        return ((bool)(this[this.tableFieldReportEvent.EVCUST3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVCUST3\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVCUST3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double EVCUST4 {
                get {
                    try {
                        return ((double)(this[this.tableFieldReportEvent.EVCUST4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVCUST4\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVCUST4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EVSTMP {
                get {
                    try {
                        return ((string)(this[this.tableFieldReportEvent.EVSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVSTMP\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EVDSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportEvent.EVDSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVDSTMP\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVDSTMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EVTSTMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFieldReportEvent.EVTSTMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EVTSTMP\' in table \'FieldReportEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFieldReportEvent.EVTSTMPColumn] = value;
                }
            }
        }
    }
}
