-- SOLNOTOR's database: the tables, the views and routines the program names, and the one company
-- info row. Written for SQL Server's dialect as MariaDB accepts it in MSSQL mode, in the database dbo.

CREATE TABLE [Products] (
    [ProductID] INT AUTO_INCREMENT PRIMARY KEY,
    [CategoryTitle] VARCHAR(20) NOT NULL,
    [Title] VARCHAR(255) NOT NULL,
    [Price] DOUBLE NOT NULL
);

CREATE TABLE [Customers] (
    [CustomerID] INT AUTO_INCREMENT PRIMARY KEY,
    [Name] VARCHAR(50) NOT NULL,
    [Phone] VARCHAR(50),
    [Mobile] VARCHAR(50),
    [Email] VARCHAR(50),
    [Address] TEXT,
    [Country] VARCHAR(50),
    [City] VARCHAR(50)
);

-- A sale is a voucher; its status is 'Đang sửa', 'Đã xác nhận' or 'Đã hủy', and cancelled ones do not count.
CREATE TABLE [Sales] (
    [SaleID] INT AUTO_INCREMENT PRIMARY KEY,
    [CustomerID] INT NOT NULL,
    [SaleDate] DATETIME NOT NULL,
    [DeliveryDate] DATETIME,
    [Status] VARCHAR(20) NOT NULL,
    [Discount] INT NOT NULL,
    [DiscountPercent] DOUBLE NOT NULL,
    [Qty] INT NOT NULL,
    [Total] DOUBLE NOT NULL
);

-- The manufacturers a voucher line can name.
CREATE TABLE [CungSP] (
    [SoCungSP] INT PRIMARY KEY,
    [HangSX] VARCHAR(100)
);

-- The lines of a voucher: product, title, quantity, price, amount of one unit, total.
CREATE TABLE [CHITIETAPM] (
    [SoApm] INT NOT NULL,
    [MaVatTu] INT NOT NULL,
    [TenVatTu] VARCHAR(255),
    [SoLuong] INT NOT NULL,
    [DonGia] DOUBLE NOT NULL,
    [ThanhTien] INT NOT NULL,
    [TongTien] DOUBLE NOT NULL,
    [SoCungSP] INT,
    KEY ([SoApm])
);

CREATE TABLE [CompanyInfo] (
    [CompanyID] INT PRIMARY KEY,
    [CompanyName] VARCHAR(100) NOT NULL,
    [Address] VARCHAR(255) NOT NULL,
    [Phone] VARCHAR(50) NOT NULL,
    [Email] VARCHAR(50) NOT NULL
);

INSERT INTO [CompanyInfo] VALUES (1, 'SOLNOTOR', '', '', '');

CREATE FUNCTION GETDATE() RETURNS DATETIME RETURN NOW();

CREATE VIEW [ProductsView] AS
SELECT [ProductID], [CategoryTitle], [Title], [Price] AS [Unit] FROM [Products];

CREATE VIEW [CustomersView] AS
SELECT [CustomerID], [Name], [Phone], [Mobile], [Email], [Address], [Country], [City] FROM [Customers];

-- The products as the voucher editor looks them up.
CREATE VIEW [VATTU] AS
SELECT [ProductID] AS [MaVatTu], [Title] AS [TenVatTu], 'PCS' AS [DonViTinh], [Price] AS [DonGia] FROM [Products];

CREATE VIEW [OpenSalesView] AS
SELECT s.[SaleID], s.[SaleDate], s.[CustomerID],
       (SELECT GROUP_CONCAT(ct.[TenVatTu] SEPARATOR ', ') FROM [CHITIETAPM] AS ct WHERE ct.[SoApm] = s.[SaleID]) AS [ProductTitle],
       s.[SaleDate] AS [OrderDate], s.[DeliveryDate], s.[Total] AS [Price], s.[Qty],
       s.[Discount], s.[DiscountPercent], s.[Status]
FROM [Sales] AS s;

CREATE VIEW [SalesView] AS
SELECT o.[SaleID], o.[SaleDate], o.[ProductTitle], o.[Price] AS [SalePrice], c.[Name] AS [CustomerName], c.[Address], c.[Country]
FROM [OpenSalesView] AS o LEFT JOIN [Customers] AS c ON c.[CustomerID] = o.[CustomerID]
WHERE o.[Status] <> 'Đã hủy';

CREATE VIEW [SalesProductView] AS
SELECT ct.[MaVatTu] AS [ProductID], p.[CategoryTitle], ct.[TenVatTu] AS [Title], ct.[TongTien] AS [Total], s.[SaleDate]
FROM [CHITIETAPM] AS ct JOIN [Sales] AS s ON s.[SaleID] = ct.[SoApm] LEFT JOIN [Products] AS p ON p.[ProductID] = ct.[MaVatTu]
WHERE s.[Status] <> 'Đã hủy';

CREATE PROCEDURE SalesByDateSP()
SELECT CAST([SaleDate] AS DATE) AS [SaleDate], SUM([Total]) AS [SalePrice]
FROM [Sales] WHERE [Status] <> 'Đã hủy'
GROUP BY CAST([SaleDate] AS DATE) ORDER BY 1;
