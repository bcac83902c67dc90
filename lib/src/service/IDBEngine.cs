/*
 * Contract for a data engine that runs a Transaction and returns an int, and fetches DataTables or
 * their schemas by a string key. It fetches control DataSets, validation rule strings, lookup
 * tables, report criteria and control master info by their own keys. It also exposes the system
 * date and date-time and a new string from newSeqGuid. It can remove a cached table and run a
 * database backup. Callers pass only keys and parameter rows, never SQL text.
 */
using System;
using System.Data;

using lib.data;
using lib.info;

namespace lib.service
{
	/// <summary>
	/// Each retrieveTable overload adds one argument to the previous one: first a SqlParameterRow,
	/// then a maximum record count. removeTableCache takes the same string key and ParameterRow
	/// pair that retrieveTable takes. The lookup methods mirror the table-and-schema pair.
	/// </summary>
	public interface IDBEngine
	{
		//--------------------------------------------------------
		int executeTransaction(Transaction a_tran);

		//--------------------------------------------------------
		DataTable retrieveTable(string a_key, ParameterRow a_row);

		//--------------------------------------------------------
		DataTable retrieveTable(string a_key, ParameterRow a_row, SqlParameterRow a_sql_param);

		//--------------------------------------------------------
		DataTable retrieveTable(string a_key, ParameterRow a_row, SqlParameterRow a_sql_param, int a_max_record);

		//--------------------------------------------------------
		DataTable retrieveTableSchema(string a_key);

		//--------------------------------------------------------
		DataTable retrieveTableSchema(string a_key, SqlParameterRow a_sql_param);

		//--------------------------------------------------------
		DateTime getSysDate();

		//--------------------------------------------------------
		DateTime getSysDateTime();

		//--------------------------------------------------------
		string newSeqGuid();

		//--------------------------------------------------------
		DataSet initControlDataSet(string a_control_key);

		//--------------------------------------------------------
		DataSet retrieveControlDataSet(string a_control_key, ParameterRow a_row);

		//--------------------------------------------------------
		string getControlValidationRule(string a_control_key);

		//--------------------------------------------------------
		DataTable retrieveLookupTable(string a_lookup_key, ParameterRow a_row, SqlParameterRow a_sql_param);

		//--------------------------------------------------------
		DataTable retrieveLookupTableSchema(string a_lookup_key, SqlParameterRow a_sql_param);

		//--------------------------------------------------------
		ReportCriteria retrieveReportCriteria(string a_report_key, string a_lang);

		//--------------------------------------------------------
		DataTable retrieveControlMasterInfo(string a_control_key);

		//--------------------------------------------------------
		void removeTableCache(string a_sql_key, ParameterRow a_row);

		//--------------------------------------------------------
		void backupDb();

	}
}
