/*
 * Loads rows into a DataTable from SQL Server, Oracle, ODBC, OLE DB (Excel or Access) or an XML
 * file, and turns columns or plain string arrays into a SeriesList of Series and SeriesItem
 * values. Callers set ConnectionString, Query, XmlPath and DataType, then call a GetSeriesList or
 * GetSeriesListOfGantt overload that takes no DataTable. That overload runs ExcuteQuery, which
 * dispatches on DataType. The SQL Server, Oracle and ODBC readers catch errors into ErrorMessage
 * and return the table anyway. The OLE DB and XML readers let exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Hippo
{
	public class HippoEngine
	{
		#region Constructer

		public HippoEngine()
		{
		}

		/// <summary>
		/// Stores only the connection string; Query, and XmlPath for XML sources, still need
		/// setting before a query runs.
		/// </summary>
		public HippoEngine(string connectionString)
		{
			_ConnectionString = connectionString;
		}

		#endregion

		#region  Private Variables

		private string _ConnectionString;
		private string _Query;
		private string _XmlPath;
		private string _ErrorMessage;
		/// <summary>
		/// Kept between calls. The overloads that take a DataSourceType overwrite it, so later
		/// calls without one reuse that source type.
		/// </summary>
		private DataSourceType _DataType;

		#endregion

		#region  Private Methods

		/// <summary>
		/// SQL Server reader with a 20-second timeout. Any exception is stored in _ErrorMessage
		/// instead of thrown, so the caller gets the empty or partly filled table named "hippo" and
		/// must check ErrorMessage.
		/// </summary>
		private DataTable ExcuteDataTable()
		{
			DataTable dt = new DataTable("hippo");
			SqlConnection cn = new SqlConnection(_ConnectionString);
			try 
			{
				cn.Open();
				SqlCommand cmd = new SqlCommand(_Query, cn);
				cmd.CommandTimeout = 20;
				cmd.CommandType = CommandType.Text;
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				da.Fill(dt);
			} 
			catch (SqlException ex) 
			{
				_ErrorMessage = ex.Message;; 
			}
			catch (Exception ex) 
			{
				_ErrorMessage = ex.Message;
			}
			finally
			{
				// Runs even when Open failed, so the connection is always released.
				cn.Close();
			}

			return dt;
		}

        /// <summary>
        /// Same pattern as the SQL Server reader, using System.Data.OracleClient.
        /// </summary>
        private DataTable ExcuteOracleDataTable()
        {
            DataTable dt = new DataTable("hippo");
            System.Data.OracleClient.OracleConnection cn = new System.Data.OracleClient.OracleConnection(_ConnectionString);
            try
            {
                cn.Open();
                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand(_Query, cn);
                cmd.CommandTimeout = 20;
                cmd.CommandType = CommandType.Text;
                System.Data.OracleClient.OracleDataAdapter da = new System.Data.OracleClient.OracleDataAdapter(cmd);
                da.Fill(dt);
            }
            catch (System.Data.OracleClient.OracleException ex)
            {
                _ErrorMessage = ex.Message;
                ;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
            }
            finally
            {
                cn.Close();
            }

            return dt;
        }

        /// <summary>
        /// Goes through ODBC, so ConnectionString must be an ODBC connection string for this source
        /// type.
        /// </summary>
        private DataTable ExcuteMySqlDataTable()
        {
            DataTable dt = new DataTable("hippo");
            OdbcConnection cn = new OdbcConnection(_ConnectionString);
            try
            {
                cn.Open();
                OdbcCommand cmd = new OdbcCommand(_Query, cn);
                cmd.CommandTimeout = 20;
                cmd.CommandType = CommandType.Text;
                OdbcDataAdapter da = new OdbcDataAdapter(cmd);
                da.Fill(dt);
            }
            catch (OdbcException ex)
            {
                _ErrorMessage = ex.Message;
                ;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
            }
            finally
            {
                cn.Close();
            }

            return dt;
        }

		/// <summary>
		/// Uses OLE DB with no catch. Exceptions reach the caller and ErrorMessage stays null,
		/// though the finally block still closes the connection.
		/// </summary>
		private DataTable ExcuteExcelDataTable()
		{
			DataTable dt = new DataTable("hippo");
			OleDbConnection cn = new OleDbConnection(_ConnectionString);
			try
			{
				cn.Open();
				OleDbCommand cmd = new OleDbCommand(_Query, cn);
				cmd.CommandTimeout = 20;
				cmd.CommandType = CommandType.Text;
				OleDbDataAdapter da = new OleDbDataAdapter(cmd);
				da.Fill(dt);
			}
			finally
			{
				cn.Close();
			}

			return dt;
		}

		/// <summary>
		/// Same code as the Excel reader; only the DataSourceType that selects it differs.
		/// </summary>
		private DataTable ExcuteAccessDataTable()
		{
			DataTable dt = new DataTable("hippo");
			OleDbConnection cn = new OleDbConnection(_ConnectionString);
			try
			{
				cn.Open();
				OleDbCommand cmd = new OleDbCommand(_Query, cn);
				cmd.CommandTimeout = 20;
				cmd.CommandType = CommandType.Text;
				OleDbDataAdapter da = new OleDbDataAdapter(cmd);
				da.Fill(dt);
			}
			finally
			{
				cn.Close();
			}

			return dt;
		}

		/// <summary>
		/// Ignores ConnectionString and Query. A null or empty XmlPath returns an empty table.
		/// Otherwise the first table read from the file is returned, under the name the XML gives
		/// it rather than "hippo".
		/// </summary>
		private DataTable ExcuteXmlDataTable()
		{
			DataTable dt = new DataTable("hippo");
			DataSet ds = new DataSet();
			if(!string.IsNullOrEmpty(_XmlPath))
			{
				ds.ReadXml(_XmlPath);
				dt = ds.Tables[0];
			}
			return dt;
		}

		private DataTable ExcuteQuery(DataSourceType dataType)
		{
			// Cleared first so ErrorMessage reflects only this query.
			_ErrorMessage = null;
			switch(dataType)
			{
				case(DataSourceType.Default):
					return ExcuteDataTable();
				case(DataSourceType.Excel):
					return ExcuteExcelDataTable();
				case(DataSourceType.Access):
					return ExcuteAccessDataTable();
				case(DataSourceType.Xml):
					return ExcuteXmlDataTable();
                case(DataSourceType.Oracle):
                    return ExcuteOracleDataTable();
                case(DataSourceType.MySql):
                    return ExcuteMySqlDataTable();
				// Any unlisted source type is read as SQL Server.
				default:
					return ExcuteDataTable();
			}
		}

		#endregion

		#region	Method

		//Normal chart
		public SeriesList GetSeriesList(string name, params string[] values)
		{
			// These four overloads run the query on every call using the current DataType, then
			// defer to the DataTable overloads below.
			return GetSeriesList(ExcuteQuery(DataType), name, values);
		}

		public SeriesList GetSeriesList(AxisDataType datatype, string name, params string[] values)
		{
			return GetSeriesList(ExcuteQuery(DataType), datatype, name, values);
		}

		public SeriesList GetSeriesList(bool IsShowFigures, string name, params string[] values)
		{
			return GetSeriesList(ExcuteQuery(DataType), IsShowFigures, name, values);
		}

		public SeriesList GetSeriesList(AxisDataType datatype, bool IsShowFigures, string name, params string[] values)
		{
			return GetSeriesList(ExcuteQuery(DataType), IsShowFigures, datatype, name, values);
		}

		//Set datatype
		public SeriesList GetSeriesList(DataSourceType dataType, string name, params string[] values)
		{
			// The new source type persists for later calls.
			_DataType = dataType;
			return GetSeriesList(name, values);
		}

		public SeriesList GetSeriesList(DataSourceType dataType, bool IsShowFigures, string name, params string[] values)
		{
			_DataType = dataType;
			return GetSeriesList(IsShowFigures, name, values);
		}
	
		//Normal chart
		public SeriesList GetSeriesList(DataTable source, string name, params string[] values)
		{
			// One Series per value column, each holding one item per row in row order. For values
			// {"Sales","Cost"} and 3 rows, that gives 2 series of 3 items, all named from the name
			// column.
			SeriesList sourceList = new SeriesList();
			for(int i = 0 ;i < values.Length;i++)
			{
				Series data = new Series();
				data.Name = values[i];
				foreach(DataRow dr in source.Rows)
				{
					SeriesItem item = new SeriesItem();
					item.Name = dr[name].ToString();
					// Parsed with the current culture. A null cell becomes an empty string, which
					// float.Parse rejects with FormatException.
					item.YValue = float.Parse(dr[values[i]].ToString());
					data.items.Add(item);
				}
				sourceList.SeriesCollection.Add(data);
			}
			return sourceList;
		}

		public SeriesList GetSeriesList(DataTable source, AxisDataType datatype, string name, params string[] values)
		{
			SeriesList sourceList = new SeriesList();
			// The chosen X axis type is recorded on the list so drawing code can read it.
			sourceList.AxisFactor.XAxis.DataType = datatype;
			//Construct series and set series value
			for(int i = 0 ;i < values.Length;i++)
			{
				Series data = new Series();
				data.Name = values[i];
				foreach(DataRow dr in source.Rows)
				{
					SeriesItem item = new SeriesItem();

					// Only String and Number fill the X side. Any other axis type leaves both Name
					// and XValue unset, while the Y value is still read.
					if(datatype == AxisDataType.String)
					{
						item.Name = dr[name].ToString();
					}
					else if(datatype == AxisDataType.Number)
					{
						item.XValue = float.Parse(dr[name].ToString());
					}

					item.YValue = float.Parse(dr[values[i]].ToString());
					data.items.Add(item);
				}
				sourceList.SeriesCollection.Add(data);
			}
			return sourceList;
		}

		public SeriesList GetSeriesList(DataTable source, bool IsShowFigures, string name, params string[] values)
		{
			SeriesList sourceList = new SeriesList();
			//Construct series and set series value
			for(int i = 0 ;i < values.Length;i++)
			{
				Series data = new Series();
				data.Name = values[i];
				foreach(DataRow dr in source.Rows)
				{
					SeriesItem item = new SeriesItem();
					item.Name = dr[name].ToString();
					item.YValue = float.Parse(dr[values[i]].ToString());
					// The same display flag is copied to every item.
					item.IsShowFigureText = IsShowFigures;
					data.items.Add(item);
				}
				sourceList.SeriesCollection.Add(data);
			}
			return sourceList;
		}

		public SeriesList GetSeriesList(DataTable source, bool IsShowFigures, AxisDataType datatype, string name, params string[] values)
		{
			SeriesList sourceList = new SeriesList();
			sourceList.AxisFactor.XAxis.DataType = datatype;
			//Construct series and set series value
			for(int i = 0 ;i < values.Length;i++)
			{
				Series data = new Series();
				data.Name = values[i];
				foreach(DataRow dr in source.Rows)
				{
					SeriesItem item = new SeriesItem();
					if(datatype == AxisDataType.String)
					{
						item.Name = dr[name].ToString();
					}
					else if(datatype == AxisDataType.Number)
					{
						item.XValue = float.Parse(dr[name].ToString());
					}
					item.YValue = float.Parse(dr[values[i]].ToString());
					item.IsShowFigureText = IsShowFigures;
					data.items.Add(item);
				}
				sourceList.SeriesCollection.Add(data);
			}
			return sourceList;
		}
			
		/// <summary>
		/// Builds a single unnamed series from raw strings. A null or empty array still yields one
		/// series, with no items.
		/// </summary>
		public SeriesList GetSeriesList(string[] values)
		{
			SeriesList sourceList = new SeriesList();
			Series data = new Series();
			if(values != null && values.Length > 0)
			{
				for(int i = 0 ;i < values.Length;i++)
				{
					SeriesItem item = new SeriesItem();
					item.YValue = float.Parse(values[i]);
					data.items.Add(item);
				}
			}
			sourceList.SeriesCollection.Add(data);
			return sourceList;
		}

		public SeriesList GetSeriesList(string[] values, bool IsShowFigures)
		{
			SeriesList sourceList = new SeriesList();
			Series data = new Series();
			if(values != null && values.Length > 0)
			{
				for(int i = 0 ;i < values.Length;i++)
				{
					SeriesItem item = new SeriesItem();
					item.YValue = float.Parse(values[i]);
					item.IsShowFigureText = IsShowFigures;
					data.items.Add(item);
				}
			}
			sourceList.SeriesCollection.Add(data);
			return sourceList;
		}
		
		/// <summary>
		/// The values array sets the item count, and names are matched by index.
		/// </summary>
		public SeriesList GetSeriesList(string[] names, string[] values)
		{
			SeriesList sourceList = new SeriesList();
			Series data = new Series();
			if(values != null && values.Length > 0)
			{
				for(int i = 0 ;i < values.Length;i++)
				{
					SeriesItem item = new SeriesItem();
					// A names array that is null, shorter than values, or holds a null entry
					// throws here, and the catch turns that into an empty name.
					try
					{
						item.Name = names[i].ToString();
					}
					catch
					{
						item.Name = "";
					}
					item.YValue = float.Parse(values[i]);
					data.items.Add(item);
				}
			}
			sourceList.SeriesCollection.Add(data);
			return sourceList;
		}

		public SeriesList GetSeriesList(string[] names, string[] values, bool IsShowFigures)
		{
			SeriesList sourceList = new SeriesList();
			Series data = new Series();
			if(values != null && values.Length > 0)
			{
				for(int i = 0 ;i < values.Length;i++)
				{
					SeriesItem item = new SeriesItem();
					try
					{
						item.Name = names[i].ToString();
					}
					catch
					{
						item.Name = "";
					}
					item.YValue = float.Parse(values[i]);
					item.IsShowFigureText = IsShowFigures;
					data.items.Add(item);
				}
			}
			sourceList.SeriesCollection.Add(data);
			return sourceList;
		}

		//Gantt chart
		public SeriesList GetSeriesListOfGantt(AxisDataType dataFormat, string name, params string[] values)
		{
			// Uses the current DataType.
			return GetSeriesListOfGantt(ExcuteQuery(DataType), dataFormat, name, values);
		}

		//Set Data Type
		public SeriesList GetSeriesListOfGantt(DataSourceType dataType, AxisDataType dataFormat, string name, params string[] values)
		{
			// Stores the source type for later calls, then queries with it.
			_DataType = dataType;
			return GetSeriesListOfGantt(ExcuteQuery(DataType), dataFormat, name, values);
		}
	
		/// <summary>
		/// Values must come in start/end pairs: {"Start","End"} makes one series named "Start". An
		/// odd count makes values[i+1] out of range once rows exist and the format is Number or
		/// DateTime.
		/// </summary>
		public SeriesList GetSeriesListOfGantt(DataTable source, AxisDataType dataFormat, string name, params string[] values)//do not show figures in the Gantt cahrt by default
		{
			SeriesList sourceList = new SeriesList();
			//Construct series and set series value
			for(int i = 0 ;i < values.Length;i+=2)
			{
				Series data = new Series();
				data.Name = values[i];
				foreach(DataRow dr in source.Rows)
				{
					SeriesItem item = new SeriesItem();
					item.Name = dr[name].ToString();
					// Only Number and DateTime fill the bar ends. Any other format yields items with
					// a name but no start or end.
					if(dataFormat == AxisDataType.Number)
					{
						item.YStartValue = float.Parse(dr[values[i]].ToString());
						item.YValue = float.Parse(dr[values[i+1]].ToString());
					}
					else if(dataFormat == AxisDataType.DateTime)
					{
						// DateTime.Parse uses the current culture, so the date text must match it.
						item.YStartDateTimeValue = DateTime.Parse(dr[values[i]].ToString());
						item.YDateTimeValue = DateTime.Parse(dr[values[i+1]].ToString());
					}
					data.items.Add(item);
				}
				sourceList.SeriesCollection.Add(data);
			}
			return sourceList;
		}

		/// <summary>
		/// Same pair handling as the overload above, and also copies IsShowFigures to every item.
		/// </summary>
		public SeriesList GetSeriesListOfGantt(DataTable source, bool IsShowFigures, AxisDataType dataFormat, string name, params string[] values)
		{
			SeriesList sourceList = new SeriesList();
			//Construct series and set series value
			for(int i = 0 ;i < values.Length;i+=2)
			{
				Series data = new Series();
				data.Name = values[i];
				foreach(DataRow dr in source.Rows)
				{
					SeriesItem item = new SeriesItem();
					item.Name = dr[name].ToString();
					if(dataFormat == AxisDataType.Number)
					{
						item.YStartValue = float.Parse(dr[values[i]].ToString());
						item.YValue = float.Parse(dr[values[i+1]].ToString());
					}
					else if(dataFormat == AxisDataType.DateTime)
					{
						item.YStartDateTimeValue = DateTime.Parse(dr[values[i]].ToString());
						item.YDateTimeValue = DateTime.Parse(dr[values[i+1]].ToString());
					}
					item.IsShowFigureText = IsShowFigures;
					data.items.Add(item);
				}
				sourceList.SeriesCollection.Add(data);
			}
			return sourceList;
		}
		#endregion

		#region  Attributes

		public string ConnectionString
		{
			get{ return _ConnectionString;}
			set{ _ConnectionString = value;}
		}

		public string Query
		{
			get{ return _Query;}
			set{ _Query = value;}
		}

		public DataSourceType DataType
		{
			get{ return _DataType;}
			set{ _DataType = value;}
		}

		public string XmlPath
		{
			get{ return _XmlPath;}
			set{ _XmlPath = value;}
		}

		/// <summary>
		/// Read-only. Only the SQL Server, Oracle and ODBC readers set it, and each query resets it
		/// to null first.
		/// </summary>
		public string ErrorMessage
		{
			get{ return _ErrorMessage;}
		}

		#endregion
	}
}
