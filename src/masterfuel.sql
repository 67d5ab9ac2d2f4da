-- The tables of the forecourt site's database that the connector reads and writes.
CREATE DATABASE IF NOT EXISTS masterfuel;
USE masterfuel;

CREATE TABLE IF NOT EXISTS pump_display_data (
  AutoInPumpDisplayNumber BIGINT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  transdatetime DATETIME,
  TransDate VARCHAR(20),
  TransTime VARCHAR(20),
  pump VARCHAR(10),
  hose VARCHAR(10),
  AttendantKey VARCHAR(50),
  AttendantMiniPOSKey VARCHAR(50),
  Attendant VARCHAR(50),
  Cashier VARCHAR(50),
  FuelType VARCHAR(50),
  PPL DECIMAL(12,4),
  Quantity DECIMAL(12,4),
  Saletotal DECIMAL(12,2),
  FuelSale VARCHAR(50),
  SaleType VARCHAR(50),
  Debtor VARCHAR(50),
  accnum VARCHAR(50),
  AccName VARCHAR(100),
  RegNum VARCHAR(50),
  ExternalStockNum VARCHAR(50),
  MiniPOSCode VARCHAR(50),
  LockRecord VARCHAR(50),
  FleetNum VARCHAR(50),
  OrderNum VARCHAR(50),
  OdoMeter VARCHAR(50),
  DriverName VARCHAR(100),
  RequestNumber VARCHAR(50),
  TotaliserLiter VARCHAR(50),
  PreAuthNumber VARCHAR(50),
  ExternalAccount VARCHAR(50),
  CARD_NUMBER VARCHAR(50),
  SERIAL_NUMBER VARCHAR(50),
  salelineuniqueid VARCHAR(64),
  fuelsalekey VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS fc_pump_sale (
  PumpSaleNumber BIGINT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  transdatetime DATETIME,
  shiftnumber VARCHAR(20),
  unitname VARCHAR(50),
  Pump TINYINT UNSIGNED,
  Hose TINYINT UNSIGNED,
  Attendant VARCHAR(50),
  Cashier VARCHAR(50),
  MiniPOSCode VARCHAR(50),
  FuelType VARCHAR(50),
  UnitCost DECIMAL(12,4),
  Quantity DECIMAL(12,4),
  TotalCurr DECIMAL(12,2),
  TotaliserLiters VARCHAR(50),
  TotaliserCurrency DECIMAL(14,2),
  SaleType VARCHAR(50),
  salelineuniqueid VARCHAR(64),
  Updated VARCHAR(20),
  DayEndshiftnumber INT UNSIGNED NOT NULL,
  fuelsalekey VARCHAR(64),
  calltime DATETIME,
  dispstart DATETIME,
  dispend DATETIME
);

-- the sales of closed shifts, kept alike
CREATE TABLE IF NOT EXISTS fc_pump_sale_h LIKE fc_pump_sale;
