/*
 * Declares two checks on a DataTable, a general one and one for deletion.
 */
using System.Data;

namespace lib.data
{
	public interface IDataTableValidator
	{
		void checkTable(DataTable a_table);
		void checkTableDelete(DataTable a_table);
	}
}
