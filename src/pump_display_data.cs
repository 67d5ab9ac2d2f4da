/*
 * Holds one pump_display_data row, returned in TransactionListResponse.Data and serialized to JSON
 * by property name. Rows are read through pump_display_dataFactory.Retrieve and removed by
 * MasterfuelDatabase.TransactionSettled, which deletes them by salelineuniqueid.
 */
using System;

using MySqlConnector;

namespace selvofen
{
    public class pump_display_data
    {
        public UInt64 AutoInPumpDisplayNumber { get; set; }
        public DateTime? transdatetime { get; set; }
        /// <summary>
        /// Declared as non-nullable strings next to the nullable transdatetime; Newtonsoft.Json
        /// still writes a null value here as JSON null.
        /// </summary>
        public string TransDate { get; set; }
        public string TransTime { get; set; }
        public string? pump { get; set; }
        public string? hose { get; set; }
        public string? AttendantKey { get; set; }
        public string? AttendantMiniPOSKey { get; set; }
        public string? Attendant { get; set; }
        public string? Cashier { get; set; }
        public string? FuelType { get; set; }
        public decimal? PPL { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Saletotal { get; set; }
        public string? FuelSale { get; set; }
        public string? SaleType { get; set; }
        public string? Debtor { get; set; }
        public string? accnum { get; set; }
        public string? AccName { get; set; }
        public string? RegNum { get; set; }
        public string? ExternalStockNum { get; set; }
        public string? MiniPOSCode { get; set; }
        public string? LockRecord { get; set; }
        public string? FleetNum { get; set; }
        public string? OrderNum { get; set; }
        public string? OdoMeter { get; set; }
        public string? DriverName { get; set; }
        public string? RequestNumber { get; set; }
        public string? TotaliserLiter { get; set; }
        public string? PreAuthNumber { get; set; }
        public string? ExternalAccount { get; set; }
        public string? CARD_NUMBER { get; set; }
        public string? SERIAL_NUMBER { get; set; }
        /// <summary>
        /// The key a SettleTransaction request matches; all rows that share this value are deleted
        /// together.
        /// </summary>
        public string? salelineuniqueid { get; set; }
        public string? fuelsalekey { get; set; }
    }
}
