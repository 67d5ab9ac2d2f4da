/*
 * Holds the data shapes for fuel pump sale rows. fc_pump_sale has the columns of one sale, and
 * fc_pump_sale_combined has the same columns plus active_shift, which records the source table of
 * the row. fc_pump_sale_combinedFactory.Retrieve fills the combined class by column position. The
 * resulting list is serialized to JSON by property name inside fc_pump_sale_combinedResponse, so
 * renaming a property changes what the client receives.
 */
using System;

using MySqlConnector;

namespace selvofen
{
    /// <summary>
    /// Same columns as fc_pump_sale_combined but without active_shift; the Retrieve code fills only
    /// the combined class.
    /// </summary>
    public class fc_pump_sale
    {
        public UInt64 PumpSaleNumber { get; set; }
        public DateTime? transdatetime { get; set; }
        public string? shiftnumber { get; set; }
        public string? unitname { get; set; }
        public byte? Pump { get; set; }
        public byte? Hose { get; set; }
        public string? Attendant { get; set; }
        public string? Cashier { get; set; }
        public string? MiniPOSCode { get; set; }
        public string? FuelType { get; set; }
        public decimal? UnitCost { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? TotalCurr { get; set; }
        public string? TotaliserLiters { get; set; }
        public decimal? TotaliserCurrency { get; set; }
        public string? SaleType { get; set; }
        public string? salelineuniqueid { get; set; }
        public string? Updated { get; set; }
        public UInt32 DayEndshiftnumber { get; set; }
        public string? fuelsalekey { get; set; }
        public DateTime? calltime { get; set; }
        public DateTime? dispstart { get; set; }
        public DateTime? dispend { get; set; }
    }
    public class fc_pump_sale_combined
    {
        /// <summary>
        /// Not nullable, so Retrieve throws if this column is NULL; DayEndshiftnumber behaves the
        /// same way.
        /// </summary>
        public UInt64 PumpSaleNumber { get; set; }
        public DateTime? transdatetime { get; set; }
        public string? shiftnumber { get; set; }
        public string? unitname { get; set; }
        public byte? Pump { get; set; }
        public byte? Hose { get; set; }
        public string? Attendant { get; set; }
        public string? Cashier { get; set; }
        public string? MiniPOSCode { get; set; }
        public string? FuelType { get; set; }
        public decimal? UnitCost { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? TotalCurr { get; set; }
        /// <summary>
        /// Read with GetString, unlike the decimal TotaliserCurrency.
        /// </summary>
        public string? TotaliserLiters { get; set; }
        public decimal? TotaliserCurrency { get; set; }
        public string? SaleType { get; set; }
        public string? salelineuniqueid { get; set; }
        public string? Updated { get; set; }
        public UInt32 DayEndshiftnumber { get; set; }
        public string? fuelsalekey { get; set; }
        public DateTime? calltime { get; set; }
        public DateTime? dispstart { get; set; }
        public DateTime? dispend { get; set; }
        /// <summary>
        /// True for rows taken from fc_pump_sale and false for rows taken from fc_pump_sale_h.
        /// </summary>
        public bool active_shift { get; set; }
    }
}
