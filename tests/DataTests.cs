/*
 * Checks the program's data layer directly against the database that DatabaseTest empties before
 * each test. It covers three areas: write methods that report failure by returning false, updating
 * a saved voucher so that its lines and totals are rewritten, and the table adapter managers that
 * save a dataset's added, changed and deleted rows in one call. Results are read back with
 * Db.Scalar rather than through the program, so each check shows what the database really holds.
 */
using System;
using System.Data;
using System.Linq;
using MySqlConnector;
using SOLNOTOR;
using Xunit;

/// <summary>
/// The data layer's rules: failed writes, saving a voucher again, and the table adapter managers.
/// </summary>
public class DataTests : DatabaseTest
{
    [Fact]
    public void FailedWritesAreReportedAsFalse()
    {
        // Starts at 0 so the check after ThemPhieu shows that a failed insert leaves the ref id
        // untouched.
        int id = 0;
        // Id -1 matches no row, so this update and the deletes below return false instead of
        // throwing.
        Assert.False(DatabaseConnection.UpdateProduct(new ProductRecord(-1) { Category = "Tools", Title = "Hammer" }));
        Assert.False(DatabaseConnection.DeleteProduct(new ProductRecord(-1)));
        // A product with a category but no title is refused.
        Assert.False(DatabaseConnection.AddProduct(new ProductRecord { Category = "Tools" }));
        // A customer record with no fields set cannot be added either.
        Assert.False(DatabaseConnection.AddCustomer(new CustomerRecord()));
        Assert.False(DatabaseConnection.UpdateCustomer(new CustomerRecord(-1) { Name = "Lan" }));
        Assert.False(DatabaseConnection.DeleteCustomer(new CustomerRecord(-1)));
        Assert.False(DatabaseConnection.ThemPhieu(new SalesSummary(), ref id));
        Assert.Equal(0, id);
        Assert.False(DatabaseConnection.CapNhatPhieu(new SalesSummary(-1)));
        Assert.False(DatabaseConnection.XacNhanPhieu(-1));
        Assert.False(DatabaseConnection.HuyPhieu(-1));
        Assert.False(DatabaseConnection.XoaPhieu(-1));
        // A query on a view that does not exist gives null rather than an exception.
        Assert.Null(DatabaseConnection.SqlHelper("SELECT * FROM [dbo].[NoSuchView]", "NoSuchView"));
    }

    [Fact]
    public void SavingAVoucherAgainReplacesItsLinesAndTotals()
    {
        int customer = Db.Customer("Lan");
        int hammer = Db.Product("Tools", "Hammer", 12);
        int paint = Db.Product("Paint", "Red paint", 4);
        var sale = new SalesSummary();
        sale.XacDinhThaoTac("Đang sửa");
        sale.GanMaNCC(customer);
        sale.ThemMot(0, hammer, string.Empty, "Hammer", 2, 12, 100);
        sale.ThemMot(1, paint, string.Empty, "Red paint", 3, 4, 10);
        int id = 0;
        Assert.True(DatabaseConnection.ThemPhieu(sale, ref id));
        // Gives the summary the id that ThemPhieu returned; CapNhatPhieu and the queries below all
        // work on that id.
        sale.GanSoAp(id);

        sale.XoaMotDong(0);
        sale.ThemMotSL(0, 5);
        // Index 2 names no line, and no third line is stored below, yet its 9 still counts in the
        // voucher's quantity.
        sale.ThemMotSL(2, 9);
        sale.GanPhanTramCK(10);
        Assert.True(DatabaseConnection.CapNhatPhieu(sale));

        // Only Red paint remains, with quantity 5, amount 10 and line total 5 × 10 = 50, so the
        // earlier lines were replaced rather than added to.
        Assert.Equal("Red paint|5|10|50", Db.Scalar("SELECT GROUP_CONCAT(CONCAT([TenVatTu], '|', [SoLuong], '|', [ThanhTien], '|', [TongTien])) FROM [CHITIETAPM] WHERE [SoApm] = " + id));
        // Total 45 is 50 less the 10 percent set by GanPhanTramCK, and Qty 14 is 5 + 9.
        Assert.Equal("45|14", Db.Scalar("SELECT CONCAT([Total], '|', [Qty]) FROM [Sales] WHERE [SaleID] = " + id));
    }

    [Fact]
    public void TheProductsManagerSavesAddedChangedAndDeletedRowsInOneUpdate()
    {
        int hammer = Db.Product("Tools", "Hammer", 12);
        int paint = Db.Product("Paint", "Red paint", 4);
        var adapter = new ProductsTableAdapter();
        var products = new ProductsDS();
        adapter.Fill(products.GetProductsTable());
        DataTable table = products.GetProductsTable();
        // A null id lets the database assign one to the new row.
        table.Rows.Add(null, "Tools", "Saw", 20.0);
        table.Select("ProductID = " + hammer)[0]["Title"] = "Claw hammer";
        table.Select("ProductID = " + paint)[0].Delete();
        var manager = new TableAdapterManager2();
        manager.SetTableAdapter(adapter);

        // Three rows changed: one insert, one update and one delete, all from a single Update
        // call.
        Assert.Equal(3, manager.Update(products));

        // Saw was stored at 20, Claw hammer kept its price of 12, and Red paint is gone.
        Assert.Equal("Claw hammer|12,Saw|20", Db.Scalar("SELECT GROUP_CONCAT(CONCAT([Title], '|', [Price]) ORDER BY [Title]) FROM [Products]"));
        // No pending changes remain once the update has succeeded.
        Assert.False(products.HasChanges());
    }

    [Fact]
    public void AFailingRowLeavesTheDatabaseAsItWasAndTheBackupRestoresTheChanges()
    {
        int hammer = Db.Product("Tools", "Hammer", 12);
        var adapter = new ProductsTableAdapter();
        var products = new ProductsDS();
        adapter.Fill(products.GetProductsTable());
        products.GetProductsTable().Rows.Add(null, "Tools", "Saw", 20.0);
        // A null title makes the hammer's update fail in the database while the Saw insert is also
        // pending.
        products.GetProductsTable().Select("ProductID = " + hammer)[0]["Title"] = DBNull.Value;
        var manager = new TableAdapterManager2();
        manager.SetTableAdapter(adapter);
        // With backup on, the dataset's row states are put back after a failed update.
        manager.SetBackupOnUpdate(true);

        Assert.ThrowsAny<MySqlException>(() => manager.Update(products));

        // Saw was not stored and Hammer kept its title, so nothing from the failed update stayed
        // in the database.
        Assert.Equal("Hammer", Db.Scalar("SELECT GROUP_CONCAT([Title]) FROM [Products]"));
        // The hammer row is still Modified and Saw is still Added, so the same changes can be
        // saved again.
        Assert.Equal(new[] { DataRowState.Modified, DataRowState.Added }, products.GetProductsTable().Rows.Cast<DataRow>().Select(row => row.RowState).ToArray());
    }

    [Fact]
    public void TheCompanyInfoManagerChecksItsDataSetAndConnection()
    {
        var manager = new CompanyInfoAdapterManager();
        var info = new CompanyInfoDS();

        Assert.Throws<ArgumentNullException>(() => manager.UpdateAll(null));
        // An empty dataset has nothing to save and gives 0.
        Assert.Equal(0, manager.UpdateAll(info));
        // An added row gives the manager work to do; this manager has no adapter or connection
        // set, and UpdateAll then throws ApplicationException.
        info.GetCompanyInfoTable().Rows.Add(2, "Other", string.Empty, string.Empty, string.Empty);
        Assert.Throws<ApplicationException>(() => manager.UpdateAll(info));
    }
}
