using System.Configuration;
using System.Data;
using System.Data.Common;
using MySqlConnector;

/// <summary>
/// Reads and writes the products, customers and sale vouchers in the database.
/// Each write returns whether it reached the database.
/// </summary>
public static class DatabaseConnection
{
    /// <summary>Gets the connection string of the database, the setting "SOLNOTOR".</summary>
    public static string ConnectionString
    {
        get
        {
            return ConfigurationManager.ConnectionStrings["SOLNOTOR"].ConnectionString;
        }
    }

    /// <summary>
    /// Adds a product.
    /// </summary>
    /// <param name="product">The product's category, title and price.</param>
    /// <returns>Whether it was added.</returns>
    public static bool AddProduct(ProductRecord product)
    {
        return Execute("INSERT INTO [dbo].[Products] ([CategoryTitle], [Title], [Price]) VALUES (@Category, @Title, @Price)", ProductParameters(product));
    }

    /// <summary>
    /// Saves the category, title and price of a product.
    /// </summary>
    /// <param name="product">The product.</param>
    /// <returns>Whether the product was found and saved.</returns>
    public static bool UpdateProduct(ProductRecord product)
    {
        return Execute("UPDATE [dbo].[Products] SET [CategoryTitle] = @Category, [Title] = @Title, [Price] = @Price WHERE [ProductID] = @Id", ProductParameters(product));
    }

    /// <summary>
    /// Deletes a product.
    /// </summary>
    /// <param name="product">The product, by its id.</param>
    /// <returns>Whether the product was found and deleted.</returns>
    public static bool DeleteProduct(ProductRecord product)
    {
        // Only the id is needed to find the row. The other product fields are ignored.
        return Execute("DELETE FROM [dbo].[Products] WHERE [ProductID] = @Id", new MySqlParameter("@Id", product.Id));
    }

    /// <summary>
    /// Adds a customer.
    /// </summary>
    /// <param name="customer">The customer.</param>
    /// <returns>Whether it was added.</returns>
    public static bool AddCustomer(CustomerRecord customer)
    {
        return Execute("INSERT INTO [dbo].[Customers] ([Name], [Phone], [Mobile], [Email], [Address], [Country], [City]) VALUES (@Name, @Phone, @Mobile, @Email, @Address, @Country, @City)", CustomerParameters(customer));
    }

    /// <summary>
    /// Saves the fields of a customer.
    /// </summary>
    /// <param name="customer">The customer.</param>
    /// <returns>Whether the customer was found and saved.</returns>
    public static bool UpdateCustomer(CustomerRecord customer)
    {
        return Execute("UPDATE [dbo].[Customers] SET [Name] = @Name, [Phone] = @Phone, [Mobile] = @Mobile, [Email] = @Email, [Address] = @Address, [Country] = @Country, [City] = @City WHERE [CustomerID] = @Id", CustomerParameters(customer));
    }

    /// <summary>
    /// Deletes a customer.
    /// </summary>
    /// <param name="customer">The customer, by its id.</param>
    /// <returns>Whether the customer was found and deleted.</returns>
    public static bool DeleteCustomer(CustomerRecord customer)
    {
        return Execute("DELETE FROM [dbo].[Customers] WHERE [CustomerID] = @Id", new MySqlParameter("@Id", customer.Id));
    }

    /// <summary>
    /// Fills a data set from a query.
    /// </summary>
    /// <param name="commandText">The query.</param>
    /// <param name="tableName">The name of the table the rows are put in.</param>
    /// <returns>The data set, or null when the query failed.</returns>
    public static DataSet SqlHelper(string commandText, string tableName)
    {
        try
        {
            using (var adapter = new MySqlDataAdapter(commandText, ConnectionString))
            {
                var dataSet = new DataSet();
                // The rows go into a table with this name, so callers can find them under
                // tableName.
                adapter.Fill(dataSet, tableName);
                return dataSet;
            }
        }
        catch (DbException)
        {
            // Only database errors give null. A query that returns no rows still gives a data set,
            // with an empty table.
            return null;
        }
    }

    /// <summary>
    /// Saves a new voucher as a sale with its lines.
    /// </summary>
    /// <param name="sale">The voucher.</param>
    /// <param name="soApm">Receives the number of the new sale, 0 when it was not saved.</param>
    /// <returns>Whether it was saved.</returns>
    public static bool ThemPhieu(SalesSummary sale, ref int soApm)
    {
        // When the save fails, soApm is set to 0, so a number from an earlier voucher is never
        // left behind.
        soApm = LuuPhieu(sale, "INSERT INTO [dbo].[Sales] ([CustomerID], [SaleDate], [DeliveryDate], [Status], [Discount], [DiscountPercent], [Qty], [Total]) VALUES (@CustomerID, @SaleDate, @DeliveryDate, @Status, @Discount, @DiscountPercent, @Qty, @Total)");
        return soApm != 0;
    }

    /// <summary>
    /// Saves a stored voucher again: its customer, dates, discount, totals and lines.
    /// </summary>
    /// <param name="sale">The voucher.</param>
    /// <returns>Whether the sale was found and saved.</returns>
    public static bool CapNhatPhieu(SalesSummary sale)
    {
        // Status is not in this SET list, so saving a voucher again keeps any confirmed or
        // cancelled state.
        return LuuPhieu(sale, "UPDATE [dbo].[Sales] SET [CustomerID] = @CustomerID, [SaleDate] = @SaleDate, [DeliveryDate] = @DeliveryDate, [Discount] = @Discount, [DiscountPercent] = @DiscountPercent, [Qty] = @Qty, [Total] = @Total WHERE [SaleID] = @SaleID") != 0;
    }

    /// <summary>
    /// Confirms a sale.
    /// </summary>
    /// <param name="soApm">The sale's number.</param>
    /// <returns>Whether the sale was found and confirmed.</returns>
    public static bool XacNhanPhieu(int soApm)
    {
        // The status is written as a fixed text. Code that reads Status must compare against the
        // same text.
        return Execute("UPDATE [dbo].[Sales] SET [Status] = 'Đã xác nhận' WHERE [SaleID] = @SaleID", new MySqlParameter("@SaleID", soApm));
    }

    /// <summary>
    /// Cancels a sale: it no longer counts in the lists and totals.
    /// </summary>
    /// <param name="soApm">The sale's number.</param>
    /// <returns>Whether the sale was found and cancelled.</returns>
    public static bool HuyPhieu(int soApm)
    {
        return Execute("UPDATE [dbo].[Sales] SET [Status] = 'Đã hủy' WHERE [SaleID] = @SaleID", new MySqlParameter("@SaleID", soApm));
    }

    /// <summary>
    /// Deletes a sale and its lines.
    /// </summary>
    /// <param name="soApm">The sale's number.</param>
    /// <returns>Whether the sale was found and deleted.</returns>
    public static bool XoaPhieu(int soApm)
    {
        // The lines are deleted before the sale row. Both statements use the same @SaleID
        // parameter in one batch.
        return Execute("DELETE FROM [dbo].[CHITIETAPM] WHERE [SoApm] = @SaleID; DELETE FROM [dbo].[Sales] WHERE [SaleID] = @SaleID", new MySqlParameter("@SaleID", soApm));
    }

    /// <summary>
    /// Runs a command that writes.
    /// </summary>
    /// <param name="commandText">The command.</param>
    /// <param name="parameters">Its parameters.</param>
    /// <returns>Whether it ran and changed a row.</returns>
    private static bool Execute(string commandText, params MySqlParameter[] parameters)
    {
        try
        {
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = new MySqlCommand(commandText, connection))
            {
                connection.Open();
                command.Parameters.AddRange(parameters);
                // An update or delete that matches no row returns false, the same as a failed
                // command, so callers cannot tell "not found" from an error.
                return command.ExecuteNonQuery() > 0;
            }
        }
        catch (DbException)
        {
            // Only database errors become false. Other exceptions, such as a missing connection
            // setting, reach the caller.
            return false;
        }
    }

    /// <summary>
    /// Writes a voucher's sale row and replaces its lines, in one transaction.
    /// </summary>
    /// <param name="sale">The voucher.</param>
    /// <param name="commandText">The command that adds or saves the sale row.</param>
    /// <returns>The sale's number, or 0 when nothing was saved.</returns>
    private static int LuuPhieu(SalesSummary sale, string commandText)
    {
        try
        {
            using (var connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                using (MySqlTransaction transaction = connection.BeginTransaction())
                using (var command = new MySqlCommand(commandText, connection, transaction))
                {
                    // For a new voucher this is 0. The insert text does not use it.
                    command.Parameters.AddWithValue("@SaleID", sale.ThamSoAp());
                    command.Parameters.AddWithValue("@CustomerID", sale.MaNCC());
                    command.Parameters.AddWithValue("@SaleDate", sale.NgayNhap());
                    command.Parameters.AddWithValue("@DeliveryDate", sale.NgayThanhToan());
                    command.Parameters.AddWithValue("@Status", sale.ThaoTac());
                    command.Parameters.AddWithValue("@Discount", sale.ChietKhau());
                    command.Parameters.AddWithValue("@DiscountPercent", sale.PhanTramCK());
                    command.Parameters.AddWithValue("@Qty", sale.TongSoLuong());
                    command.Parameters.AddWithValue("@Total", sale.TinhThanhTien());
                    // An update whose SaleID matches no row changes nothing, so we return 0 before
                    // touching any lines. The transaction is disposed without a commit, so it
                    // rolls back.
                    if (command.ExecuteNonQuery() == 0)
                    {
                        return 0;
                    }

                    // Read the new sale's number right after its row is written, before the line
                    // commands run on the same connection. A nonzero ThamSoAp means the sale
                    // already exists, and its number is kept.
                    int soApm = sale.ThamSoAp() != 0 ? sale.ThamSoAp() : (int)command.LastInsertedId;
                    // The sale's parameters are dropped here, so the line commands see only @SoApm
                    // and their own values.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@SoApm", soApm);
                    // Removing the stored lines first makes a save replace them rather than add to
                    // them. For a new sale this deletes nothing.
                    command.CommandText = "DELETE FROM [dbo].[CHITIETAPM] WHERE [SoApm] = @SoApm";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [dbo].[CHITIETAPM] ([SoApm], [MaVatTu], [TenVatTu], [SoLuong], [DonGia], [ThanhTien], [TongTien]) VALUES (@SoApm, @MaVatTu, @TenVatTu, @SoLuong, @DonGia, @ThanhTien, @TongTien)";
                    foreach (ProductRecord dong in sale.LayDanhSachApmCT())
                    {
                        // A line with product code 0 carries no product and is never stored.
                        if (dong.LayMaVH() == 0)
                        {
                            continue;
                        }

                        // The same command is reused for every line, so the previous line's
                        // parameters are cleared before a new set is added under the same names.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@SoApm", soApm);
                        command.Parameters.AddWithValue("@MaVatTu", dong.LayMaVH());
                        command.Parameters.AddWithValue("@TenVatTu", dong.TenVH());
                        command.Parameters.AddWithValue("@SoLuong", dong.LaySoLuong());
                        command.Parameters.AddWithValue("@DonGia", dong.Price);
                        command.Parameters.AddWithValue("@ThanhTien", dong.LayThanhTien());
                        command.Parameters.AddWithValue("@TongTien", dong.LayTongTien());
                        command.ExecuteNonQuery();
                    }

                    // This commit is reached only after every line is written. If a DbException is
                    // thrown earlier, the transaction is disposed uncommitted, so the sale row and
                    // its lines are rolled back together and the method returns 0.
                    transaction.Commit();
                    return soApm;
                }
            }
        }
        catch (DbException)
        {
            return 0;
        }
    }

    /// <summary>
    /// Gets the parameters of a product's fields.
    /// </summary>
    /// <param name="product">The product.</param>
    /// <returns>The parameters.</returns>
    private static MySqlParameter[] ProductParameters(ProductRecord product)
    {
        return new[]
        {
            new MySqlParameter("@Id", product.Id),
            new MySqlParameter("@Category", product.Category),
            new MySqlParameter("@Title", product.Title),
            new MySqlParameter("@Price", product.Price),
        };
    }

    /// <summary>
    /// Gets the parameters of a customer's fields.
    /// </summary>
    /// <param name="customer">The customer.</param>
    /// <returns>The parameters.</returns>
    private static MySqlParameter[] CustomerParameters(CustomerRecord customer)
    {
        return new[]
        {
            new MySqlParameter("@Id", customer.Id),
            new MySqlParameter("@Name", customer.Name),
            new MySqlParameter("@Phone", customer.Phone),
            new MySqlParameter("@Mobile", customer.Mobile),
            new MySqlParameter("@Email", customer.Email),
            new MySqlParameter("@Address", customer.Address),
            new MySqlParameter("@Country", customer.Country),
            new MySqlParameter("@City", customer.City),
        };
    }
}
