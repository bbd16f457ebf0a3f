/*
 * Describes a table by its name and its ordered fields, and joins the field names into a
 * comma-separated list, with or without the table name in front; ToString uses the prefixed form.
 */
namespace it.Obmetec.tools.database
{
	public class Table
	{
		private string m_name;
		private Field[] m_fields = new Field[0];

		public Table(string name)
		{
			m_name = name;
        }

        public string Name
        {
            get { return m_name; }
        }

        public Field[] Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }

        public int FieldCount
		{
			get
			{ 
				return m_fields.Length;
			}
		}

        public string GetCommaSeparatedFieldList()
        {
            return GetCommaSeparatedFieldList(false);
        }

        /// <returns> es: "band, firma, flag_messa, tipo_melecc"
		/// </returns>
		public string GetCommaSeparatedFieldList(bool tableprefix)
		{
            // With tableprefix each entry becomes Name.field, so a table "t" with fields a and b
            // gives "t.a, t.b"; a table with no fields gives an empty string.
            string result = "";
			for (int i = 0; i < m_fields.Length; i++)
			{
                result += (tableprefix) ? Name + "." + m_fields[i].Name : m_fields[i].Name;
                result += (i != m_fields.Length - 1) ? ", " : "";
			}
			return result;
		}

        public override string ToString()
        {
            return GetCommaSeparatedFieldList(true);
        }
    }
}
