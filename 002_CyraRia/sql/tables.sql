-- The tables of the database that 002's operations read and write, in SQL Server's syntax, with the
-- columns this project's code uses. The SQL Server stand-in runs this file at start (README).

-- Group A: cards, events, locations, notes, CRM
GO

-- Group B: orders, offers, stock requests
GO

-- Group C: invoices, deliveries, receipts, stock movements
GO

-- Group D: stock and account reads
GO

-- Group E: generic data, viewers, users, locations, reports
GO
