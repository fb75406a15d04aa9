/*
 * Maps ADO.NET DbType values to the SQL type names written into the PARAMETERS header of option
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    public static class DbTypetoSQLMapper
    {
        /// <summary>
        /// Types missing from the map, such as Currency or Date, return an empty string instead of
        /// throwing.
        /// </summary>
        public static string GetSQLText(DbType type)
        {
            if (_map.ContainsKey(type))
            {
                return _map[type];
            }
            else
                return "";
        }
        /// <summary>
        /// Several DbTypes share a name: Int32 and Int64 both give INTEGER, and String and
        /// AnsiString both give TEXT. So the Int64 attribute parameters are declared as INTEGER and
        /// the Double temperature parameters as FLOAT.
        /// </summary>
        static Dictionary<DbType, string> _map = new Dictionary<DbType, string>() { { DbType.Byte,      "TINYINT"},
                                                                                    { DbType.Binary ,"BINARY"},
                                                                                    { DbType.Boolean ,"BIT"},
                                                                                    { DbType.Int32 ,"INTEGER"},
                                                                                    { DbType.Int64 ,"INTEGER"},
                                                                                    { DbType.DateTime ,"DATETIME"},
                                                                                    { DbType.Guid ,"UNIQUEIDENTIFIER"},
                                                                                    { DbType.Single ,"REAL"},
                                                                                    { DbType.Double ,"FLOAT"},
                                                                                    { DbType.Int16 ,"SMALLINT"},
                                                                                    { DbType.Decimal ,"DECIMAL"},
                                                                                    { DbType.String ,"TEXT"},
                                                                                    { DbType.AnsiString ,"TEXT"}  };                                                                     
    }
 
}
