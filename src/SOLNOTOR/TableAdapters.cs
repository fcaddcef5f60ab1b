using System;
using System.ComponentModel;
using System.Data;
using MySqlConnector;

/// <summary>
/// Fills a table of a typed data set from the database.
/// </summary>
public abstract class TableAdapterBase : Component
{
    private MySqlConnection connection;
    private MySqlTransaction transaction;
    private bool clearBeforeFill;

    /// <summary>
    /// Gets the connection the adapter works on, the program's database unless another was set.
    /// </summary>
    /// <returns>The connection.</returns>
    public MySqlConnection Connection()
    {
        return this.connection ?? (this.connection = new MySqlConnection(DatabaseConnection.ConnectionString));
    }

    /// <summary>
    /// Sets the connection the adapter works on.
    /// </summary>
    /// <param name="value">The connection.</param>
    public void SetConnection(MySqlConnection value)
    {
        this.connection = value;
    }

    /// <summary>
    /// Sets the transaction the adapter's commands run in.
    /// </summary>
    /// <param name="value">The transaction, or null.</param>
    public void SetTransaction(MySqlTransaction value)
    {
        this.transaction = value;
    }

    /// <summary>
    /// Sets whether a table is emptied before it is filled.
    /// </summary>
    /// <param name="value">True to empty it.</param>
    public void SetClearBeforeFill(bool value)
    {
        this.clearBeforeFill = value;
    }

    /// <summary>
    /// Gives commands the adapter's connection and transaction.
    /// </summary>
    /// <param name="commands">The commands.</param>
    protected void Bind(params MySqlCommand[] commands)
    {
        foreach (MySqlCommand command in commands)
        {
            command.Connection = this.Connection();
            command.Transaction = this.transaction;
        }
    }

    /// <summary>
    /// Makes a command whose parameters read the columns of the same names from a row.
    /// </summary>
    /// <param name="commandText">The command.</param>
    /// <param name="sourceColumns">The columns, each read by the parameter "@" + its name.</param>
    /// <returns>The command.</returns>
    protected static MySqlCommand RowCommand(string commandText, params string[] sourceColumns)
    {
        var command = new MySqlCommand(commandText);
        foreach (string column in sourceColumns)
        {
            command.Parameters.Add(new MySqlParameter { ParameterName = "@" + column, SourceColumn = column });
        }

        return command;
    }

    /// <summary>
    /// Fills a table from a query or a stored procedure.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <param name="commandType">Whether the text is a query or a stored procedure's name.</param>
    /// <param name="commandText">The query or the procedure's name.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>The number of rows read.</returns>
    protected int Fill(DataTable table, CommandType commandType, string commandText, params MySqlParameter[] parameters)
    {
        using (var command = new MySqlCommand(commandText) { CommandType = commandType })
        using (var adapter = new MySqlDataAdapter(command))
        {
            this.Bind(command);
            command.Parameters.AddRange(parameters);
            if (this.clearBeforeFill)
            {
                table.Clear();
            }

            return adapter.Fill(table);
        }
    }

    /// <summary>
    /// Fills a table from a query.
    /// </summary>
    /// <param name="table">The table.</param>
    /// <param name="commandText">The query.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>The number of rows read.</returns>
    protected int Fill(DataTable table, string commandText, params MySqlParameter[] parameters)
    {
        return this.Fill(table, CommandType.Text, commandText, parameters);
    }
}

/// <summary>
/// Fills the sales table from the sales view.
/// </summary>
public sealed class LookupTableAdapter : TableAdapterBase
{
    /// <summary>
    /// Fills the table from a query.
    /// </summary>
    /// <param name="table">The sales table.</param>
    /// <param name="commandText">The query.</param>
    /// <returns>The number of rows read.</returns>
    public int FillByQuery(DataTable table, string commandText)
    {
        return this.Fill(table, commandText);
    }

    /// <summary>
    /// Fills the table with one sale.
    /// </summary>
    /// <param name="table">The sales table.</param>
    /// <param name="saleId">The sale's number.</param>
    /// <returns>The number of rows read.</returns>
    public int FillBySaleId(DataTable table, int saleId)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[SalesView] WHERE [SaleID] = @SaleID", new MySqlParameter("@SaleID", saleId));
    }
}

/// <summary>
/// Fills the products table from the products view and writes its rows to the products table.
/// </summary>
public sealed class ProductsTableAdapter : TableAdapterBase
{
    private MySqlDataAdapter adapter;

    /// <summary>
    /// Fills the table with all products.
    /// </summary>
    /// <param name="table">The products table.</param>
    /// <returns>The number of rows read.</returns>
    public int Fill(DataTable table)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[ProductsView]");
    }

    /// <summary>
    /// Fills the table with the products whose title is like a pattern.
    /// </summary>
    /// <param name="table">The products table.</param>
    /// <param name="title">The pattern, such as "%part%".</param>
    /// <returns>The number of rows read.</returns>
    public int FillByName(DataTable table, string title)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[ProductsView] WHERE [Title] LIKE @Title", new MySqlParameter("@Title", title));
    }

    /// <summary>
    /// Gets the data adapter that adds, saves and deletes products from the rows of the products view.
    /// </summary>
    /// <returns>The data adapter.</returns>
    public MySqlDataAdapter Adapter()
    {
        if (this.adapter == null)
        {
            this.adapter = new MySqlDataAdapter();
            this.adapter.InsertCommand = RowCommand("INSERT INTO [dbo].[Products] ([CategoryTitle], [Title], [Price]) VALUES (@CategoryTitle, @Title, @Unit)", "CategoryTitle", "Title", "Unit");
            this.adapter.UpdateCommand = RowCommand("UPDATE [dbo].[Products] SET [CategoryTitle] = @CategoryTitle, [Title] = @Title, [Price] = @Unit WHERE [ProductID] = @ProductID", "CategoryTitle", "Title", "Unit", "ProductID");
            this.adapter.DeleteCommand = RowCommand("DELETE FROM [dbo].[Products] WHERE [ProductID] = @ProductID", "ProductID");
        }

        return this.adapter;
    }

    /// <summary>
    /// Writes added, changed and deleted rows of the products view to the products table.
    /// </summary>
    /// <param name="rows">The rows.</param>
    /// <returns>The number of rows written.</returns>
    public int UpdateRows(DataRow[] rows)
    {
        MySqlDataAdapter dataAdapter = this.Adapter();
        this.Bind(dataAdapter.InsertCommand, dataAdapter.UpdateCommand, dataAdapter.DeleteCommand);
        return dataAdapter.Update(rows);
    }
}

/// <summary>
/// Fills the customers table from the customers view.
/// </summary>
public sealed class CustomersTableAdapter2 : TableAdapterBase
{
    /// <summary>
    /// Fills the table with all customers.
    /// </summary>
    /// <param name="table">The customers table.</param>
    /// <returns>The number of rows read.</returns>
    public int FillAll(DataTable table)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[CustomersView]");
    }

    /// <summary>
    /// Fills the table with the customers whose name is like a pattern.
    /// </summary>
    /// <param name="table">The customers table.</param>
    /// <param name="name">The pattern, such as "%part%".</param>
    /// <returns>The number of rows read.</returns>
    public int FillByName(DataTable table, string name)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[CustomersView] WHERE [Name] LIKE @Name", new MySqlParameter("@Name", name));
    }

    /// <summary>
    /// Fills the table with one customer.
    /// </summary>
    /// <param name="table">The customers table.</param>
    /// <param name="customerId">The customer's id.</param>
    /// <returns>The number of rows read.</returns>
    public int FillById(DataTable table, int customerId)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[CustomersView] WHERE [CustomerID] = @CustomerID", new MySqlParameter("@CustomerID", customerId));
    }
}

/// <summary>
/// Fills the customer list of the voucher editor.
/// </summary>
public sealed class CustomersTableAdapter : TableAdapterBase
{
    /// <summary>
    /// Fills the list with a first row 0, meaning none is chosen, and then every customer.
    /// </summary>
    /// <param name="table">The customer list.</param>
    /// <returns>The number of rows read.</returns>
    public int Fill2(DataTable table)
    {
        return this.Fill(table, "SELECT 0 AS [MaNCC], '' AS [TenNCC] UNION ALL SELECT [CustomerID], [Name] FROM [dbo].[Customers]");
    }
}

/// <summary>
/// Fills the days' totals of the homepage's chart through the stored procedure SalesByDateSP.
/// </summary>
public sealed class AuxiliaryTableAdapter : TableAdapterBase
{
    /// <summary>
    /// Fills the table with the total of each day's sales.
    /// </summary>
    /// <param name="table">The days' totals table.</param>
    /// <returns>The number of rows read.</returns>
    public int Fill(DataTable table)
    {
        return this.Fill(table, CommandType.StoredProcedure, "SalesByDateSP");
    }
}

/// <summary>
/// Fills the total sold of each product between two dates.
/// </summary>
public sealed class SalesProductTableAdapter : TableAdapterBase
{
    /// <summary>
    /// Fills the table with the total of each product sold from one day to another.
    /// </summary>
    /// <param name="table">The products' totals table.</param>
    /// <param name="startDate">The first day.</param>
    /// <param name="endDate">The last day.</param>
    /// <returns>The number of rows read.</returns>
    public int FillSalesProduct(DataTable table, DateTime startDate, DateTime endDate)
    {
        return this.Fill(table, "SELECT [CategoryTitle], [Title], SUM([Total]) AS [Total] FROM [dbo].[SalesProductView] WHERE CAST([SaleDate] AS DATE) BETWEEN @StartDate AND @EndDate GROUP BY [ProductID], [CategoryTitle], [Title] ORDER BY [Title]", new MySqlParameter("@StartDate", startDate.Date), new MySqlParameter("@EndDate", endDate.Date));
    }
}

/// <summary>
/// Fills the lines of one sale.
/// </summary>
public sealed class OrderDetailsTableAdapter : TableAdapterBase
{
    /// <summary>
    /// Fills the table with the lines of a sale.
    /// </summary>
    /// <param name="table">The lines table.</param>
    /// <param name="saleId">The sale's number.</param>
    /// <returns>The number of rows read.</returns>
    public int FillOrderDetails(DataTable table, int saleId)
    {
        return this.Fill(table, "SELECT ct.[MaVatTu] AS [ProductID], ct.[TenVatTu] AS [Title], vt.[DonViTinh] AS [Unit], ct.[SoLuong] AS [Qty], ct.[ThanhTien] AS [UnitPrice], ct.[TongTien] AS [Amount] FROM [dbo].[CHITIETAPM] AS ct LEFT JOIN [dbo].[VATTU] AS vt ON ct.[MaVatTu] = vt.[MaVatTu] WHERE ct.[SoApm] = @SaleID", new MySqlParameter("@SaleID", saleId));
    }
}

/// <summary>
/// Fills and saves the company info row.
/// </summary>
public sealed class CompanyInfoTableAdapter : TableAdapterBase
{
    /// <summary>
    /// Fills the table with the company info row.
    /// </summary>
    /// <param name="table">The company info table.</param>
    /// <returns>The number of rows read.</returns>
    public int FillData(DataTable table)
    {
        return this.Fill(table, "SELECT * FROM [dbo].[CompanyInfo]");
    }

    /// <summary>
    /// Saves the changed company info rows.
    /// </summary>
    /// <param name="table">The company info table.</param>
    /// <returns>The number of rows saved.</returns>
    public int Update(DataTable table)
    {
        using (MySqlCommand command = RowCommand("UPDATE [dbo].[CompanyInfo] SET [CompanyName] = @CompanyName, [Address] = @Address, [Phone] = @Phone, [Email] = @Email WHERE [CompanyID] = @CompanyID", "CompanyName", "Address", "Phone", "Email", "CompanyID"))
        using (var adapter = new MySqlDataAdapter { UpdateCommand = command })
        {
            this.Bind(command);
            return adapter.Update(table);
        }
    }
}
