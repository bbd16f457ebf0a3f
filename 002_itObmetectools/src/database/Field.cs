/*
 * Pairs a column name with its table. FullName and ToString give "table.column", so table "Orders"
 * and name "Id" give "Orders.Id".
 */
namespace it.Obmetec.tools.database {
    public class Field {
        private string m_name;
        private Table m_table;

        public Field(Table table, string name) {
            m_table = table;
            m_name = name;
        }

        public Table Table {
            get { return m_table; }
        }

        public string Name {
            get { return m_name; }
        }

        public string FullName {
            get { return this.Table.Name + "." + m_name; }
        }


        public override string ToString() {
            return FullName;
        }
    }
}
