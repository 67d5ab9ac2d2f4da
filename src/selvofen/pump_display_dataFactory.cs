/*
 * Reads rows of the pump_display_data table through MySqlConnector and maps each row into a
 * pump_display_data object. Retrieve builds a SELECT from a fixed column list, optionally adds a
 * caller-supplied filter and row cap, and runs it on the given connection and optional
 * transaction. The rows are read in order, each column copied by its ordinal into the matching
 * property, and the filled list is returned. The caller owns the connection and must open it
 * first; the method only creates and disposes its own command and reader.
 */
using MySqlConnector;

namespace selvofen
{
    public class pump_display_dataFactory     // from table pump_display_data
    {

        /// <summary>
        /// returns List of database records resulting from querying the datatable for records matching the where_clause.
        /// </summary>
        public static List<pump_display_data> Retrieve(MySqlConnection connection, MySqlTransaction? trans,string? where_clause = null, int limit = 0)
        {
            // The column order here sets the ordinals read below (AutoInPumpDisplayNumber is 0,
            // fuelsalekey is 34), so adding, removing or reordering a column means changing every
            // later index to match. The inner SELECT is aliased A, so the filter below can use
            // these column names.
            string commandText = "SELECT AutoInPumpDisplayNumber,transdatetime,TransDate,TransTime,pump,hose,AttendantKey,AttendantMiniPOSKey,Attendant,Cashier,FuelType,PPL,Quantity,Saletotal,FuelSale,SaleType,Debtor,accnum,AccName,RegNum,ExternalStockNum,MiniPOSCode,LockRecord,FleetNum,OrderNum,OdoMeter,DriverName,RequestNumber,TotaliserLiter,PreAuthNumber,ExternalAccount,CARD_NUMBER,SERIAL_NUMBER,salelineuniqueid,fuelsalekey FROM (SELECT * FROM pump_display_data) AS A";
            // A null or empty where_clause adds no filter, so every row is returned, up to any
            // limit.
            if (!string.IsNullOrEmpty(where_clause))
            {
                // The text is appended as written, so it must be a complete SQL condition, for
                // example "pump = '3'" gives "... AS A WHERE pump = '3'".
                commandText += " WHERE " + where_clause;
            }
            // Zero or a negative limit means no cap; limit 50 appends " LIMIT 50" after any WHERE
            // clause, which is the order MySQL needs.
            if (limit > 0)
            {
                commandText += $" LIMIT {limit}";
            }



            // Passing trans lets the read run inside the caller's open transaction; a null trans
            // runs it without one.
            using (MySqlCommand cmd = new MySqlCommand(commandText, connection,trans))
            {
                    // Stays empty and is still returned when no rows match.
                    List<pump_display_data> lst_pump_display_data = new List<pump_display_data>();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                            pump_display_data current_row = new pump_display_data();

#pragma warning disable CS8601,CS8600,CS8604 // could be an issue if your database contains nullable columns with NULL values, consider adding checks.
                            // Column 0 is read with no null check, so it must hold a non-null
                            // value that fits an unsigned 64-bit integer.
                            current_row.AutoInPumpDisplayNumber = reader.GetUInt64(0);
                            // Each nullable column is checked with IsDBNull first, so a SQL NULL
                            // becomes a C# null instead of making the typed getter throw.
                            current_row.transdatetime = reader.IsDBNull(1) ? null : reader.GetDateTime(1);
                            current_row.TransDate = reader.IsDBNull(2) ? null : reader.GetString(2);
                            current_row.TransTime = reader.IsDBNull(3) ? null : reader.GetString(3);
                            current_row.pump = reader.IsDBNull(4) ? null : reader.GetString(4);
                            current_row.hose = reader.IsDBNull(5) ? null : reader.GetString(5);
                            current_row.AttendantKey = reader.IsDBNull(6) ? null : reader.GetString(6);
                            current_row.AttendantMiniPOSKey = reader.IsDBNull(7) ? null : reader.GetString(7);
                            current_row.Attendant = reader.IsDBNull(8) ? null : reader.GetString(8);
                            current_row.Cashier = reader.IsDBNull(9) ? null : reader.GetString(9);
                            current_row.FuelType = reader.IsDBNull(10) ? null : reader.GetString(10);
                            // PPL, Quantity and Saletotal are read as decimals, so their columns
                            // must hold numeric values; the other columns from 2 on are read as
                            // strings.
                            current_row.PPL = reader.IsDBNull(11) ? null : reader.GetDecimal(11);
                            current_row.Quantity = reader.IsDBNull(12) ? null : reader.GetDecimal(12);
                            current_row.Saletotal = reader.IsDBNull(13) ? null : reader.GetDecimal(13);
                            current_row.FuelSale = reader.IsDBNull(14) ? null : reader.GetString(14);
                            current_row.SaleType = reader.IsDBNull(15) ? null : reader.GetString(15);
                            current_row.Debtor = reader.IsDBNull(16) ? null : reader.GetString(16);
                            current_row.accnum = reader.IsDBNull(17) ? null : reader.GetString(17);
                            current_row.AccName = reader.IsDBNull(18) ? null : reader.GetString(18);
                            current_row.RegNum = reader.IsDBNull(19) ? null : reader.GetString(19);
                            current_row.ExternalStockNum = reader.IsDBNull(20) ? null : reader.GetString(20);
                            current_row.MiniPOSCode = reader.IsDBNull(21) ? null : reader.GetString(21);
                            current_row.LockRecord = reader.IsDBNull(22) ? null : reader.GetString(22);
                            current_row.FleetNum = reader.IsDBNull(23) ? null : reader.GetString(23);
                            current_row.OrderNum = reader.IsDBNull(24) ? null : reader.GetString(24);
                            current_row.OdoMeter = reader.IsDBNull(25) ? null : reader.GetString(25);
                            current_row.DriverName = reader.IsDBNull(26) ? null : reader.GetString(26);
                            current_row.RequestNumber = reader.IsDBNull(27) ? null : reader.GetString(27);
                            current_row.TotaliserLiter = reader.IsDBNull(28) ? null : reader.GetString(28);
                            current_row.PreAuthNumber = reader.IsDBNull(29) ? null : reader.GetString(29);
                            current_row.ExternalAccount = reader.IsDBNull(30) ? null : reader.GetString(30);
                            current_row.CARD_NUMBER = reader.IsDBNull(31) ? null : reader.GetString(31);
                            current_row.SERIAL_NUMBER = reader.IsDBNull(32) ? null : reader.GetString(32);
                            current_row.salelineuniqueid = reader.IsDBNull(33) ? null : reader.GetString(33);
                            current_row.fuelsalekey = reader.IsDBNull(34) ? null : reader.GetString(34);
                            lst_pump_display_data.Add(current_row);
                        
#pragma warning restore CS8601,CS8600,CS8604 // could be an issue if your database contains nullable columns with NULL values, consider adding checks.
                    }

                }
                    // The reader is already disposed here, but the list is fully filled, so the
                    // caller gets every row read.
                    return lst_pump_display_data;
            }

        }
    }
}
