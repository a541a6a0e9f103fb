/*
 * A typed ADO.NET DataSet with one table, KeyFactory, whose rows pair a unique, required string
 * name with a required double id. Constructing the set builds the table and adds it to the set's
 * Tables. The table builds its two columns and a primary-key constraint on the name. Rows made
 * through the table are KeyFactoryRow objects whose properties read and write cells through the
 * table's column accessors. A row's constructor is internal, so callers get rows from
 * NewKeyFactoryRow and then add them with AddKeyFactoryRow.
 */
namespace Sage.FieldReports.Entities {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class KeyFactoryDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Set once by InitClass during construction; the KeyFactory property hands out this same
        /// instance every time.
        /// </summary>
        private KeyFactoryDataTable tableKeyFactory;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public KeyFactoryDataSet() {
            // BeginInit and EndInit keep the set in its initializing state while InitClass creates
            // and registers the table.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public KeyFactoryDataTable KeyFactory {
            get {
                return this.tableKeyFactory;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "KeyFactoryDataSet";
            this.tableKeyFactory = new KeyFactoryDataTable();
            // Only this Add makes the table part of the set; the field alone would leave Tables
            // empty.
            base.Tables.Add(this.tableKeyFactory);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class KeyFactoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnKFNAME;
            
            private global::System.Data.DataColumn columnKFID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KeyFactoryDataTable() {
                // The name is set before InitClass, so the table is registered under "KeyFactory".
                this.TableName = "KeyFactory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KFNAMEColumn {
                get {
                    return this.columnKFNAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KFIDColumn {
                get {
                    return this.columnKFID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddKeyFactoryRow(KeyFactoryRow row) {
                // Rows.Add enforces the table's constraints: a second row with an existing KFNAME
                // throws ConstraintException, and a row left with either cell null throws
                // NoNullAllowedException.
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Enumerates the row collection, so a foreach over the table yields its rows,
                // typed as object.
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnKFNAME = new global::System.Data.DataColumn("KFNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKFNAME);
                this.columnKFID = new global::System.Data.DataColumn("KFID", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKFID);
                // The true argument makes KFNAME the table's primary key, so Rows.Find takes a
                // name; e.g. after adding "A", adding another "A" is refused.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnKFNAME}, true));
                // Neither column has a default value, so both cells must be assigned before the
                // row is added.
                this.columnKFNAME.AllowDBNull = false;
                this.columnKFID.AllowDBNull = false;
                this.columnKFNAME.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KeyFactoryRow NewKeyFactoryRow() {
                // NewRow creates rows through NewRowFromBuilder, so this cast holds; the row stays
                // detached until it is added.
                return ((KeyFactoryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KeyFactoryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(KeyFactoryRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class KeyFactoryRow : global::System.Data.DataRow {
            
            private KeyFactoryDataTable tableKeyFactory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal KeyFactoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Cached so the property accessors can reach the table's column objects without
                // casting Table on every access.
                this.tableKeyFactory = ((KeyFactoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KFNAME {
                get {
                    // An unassigned cell holds DBNull, so this cast throws InvalidCastException
                    // until KFNAME is set.
                    return ((string)(this[this.tableKeyFactory.KFNAMEColumn]));
                }
                set {
                    this[this.tableKeyFactory.KFNAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double KFID {
                get {
                    // Same as KFNAME: reading before assignment throws, because DBNull cannot be
                    // unboxed to double.
                    return ((double)(this[this.tableKeyFactory.KFIDColumn]));
                }
                set {
                    this[this.tableKeyFactory.KFIDColumn] = value;
                }
            }
        }
    }
}
