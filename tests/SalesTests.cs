/*
 * Checks the homepage and the Sales tab of MainForm against three sales saved before the window
 * opens. Lan buys Hammer 1 × 100 = 100 yesterday, Minh buys Red paint 2 × 10 = 20 today, and Lan
 * buys Hammer 2 × 100 plus Red paint 1 × 10 today with a discount of 5, which gives 205. Tests
 * read grids through Ui.Rows, drive links and buttons through Ui.Click, and catch the windows that
 * open with Ui.When.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using SOLNOTOR;
using Xunit;

/// <summary>
/// The Sales tab and the homepage: the sales lists, search, opening a sale, the chart and the shortcuts.
/// </summary>
public class SalesTests : DatabaseTest
{
    private readonly int lan;
    private readonly int hammer;
    private readonly int paint;
    private readonly int[] sales;
    private readonly MainForm main;

    public SalesTests()
    {
        this.lan = Db.Customer("Lan");
        int minh = Db.Customer("Minh");
        this.hammer = Db.Product("Tools", "Hammer", 12);
        this.paint = Db.Product("Paint", "Red paint", 4);
        // Kept in saving order, so that tests can pick a sale by its index.
        this.sales = new[]
        {
            Db.Sale(this.lan, DateTime.Today.AddDays(-1), 0, this.hammer, "Hammer", 1, 100),
            Db.Sale(minh, DateTime.Today, 0, this.paint, "Red paint", 2, 10),
            Db.Sale(this.lan, DateTime.Today, 5, this.hammer, "Hammer", 2, 100, this.paint, "Red paint", 1, 10),
        };
        this.main = Ui.Open(new MainForm());
    }

    private DataGridView SalesGrid => Ui.Get<DataGridView>(this.main, "dataGridView4");

    [Fact]
    public void TheHomepageAndTheSalesTabListTheSavedSalesAndTheChartHasEachDaysTotal()
    {
        // ProductTitle joins a sale's product titles with ", ", and the price 205 is 210 less the
        // discount of 5.
        string[] expected = { "Hammer|100|Lan", "Red paint|20|Minh", "Hammer, Red paint|205|Lan" };

        // The homepage grid has no customer column, so the last field is cut from each expected
        // row.
        Assert.Equal(expected.Select(row => row.Substring(0, row.LastIndexOf('|'))), Ui.Rows(Ui.Get<DataGridView>(this.main, "dataGridView1"), "ProductTitle", "SalePrice"));
        Assert.Equal(expected, Ui.Rows(this.SalesGrid, "ProductTitle", "Price", "CustomerName"));
        DataTable days = Ui.Get<DataSet>(this.main, "salesByDateDS1").Tables["SalesByDateSP"];
        // One row per day: 100 for yesterday and 20 + 205 = 225 for today.
        Assert.Equal(new[] { DateTime.Today.AddDays(-1) + "|100", DateTime.Today + "|225" }, days.Rows.Cast<DataRow>().Select(row => row["SaleDate"] + "|" + row["SalePrice"]));
    }

    [Theory]
    [InlineData("klOrdersReload_LinkClicked")]
    [InlineData("klViewAll_LinkClicked")]
    [InlineData("klViewGroup_LinkClicked")]
    public void ASaleAddedMeanwhileShowsAfterReloading(string link)
    {
        // Saved after MainForm has loaded, so the sale shows only once a link reloads the list.
        Db.Sale(this.lan, DateTime.Today, 0, this.paint, "Red paint", 1, 7);

        Ui.Click(this.main, link);

        // Four sales in all, the new one included.
        Assert.Equal(4, Ui.Rows(this.SalesGrid, "SaleID").Count);
    }

    [Fact]
    public void SearchingASaleNumberLeavesItsRowAndTheXButtonShowsAllAgain()
    {
        var search = Ui.Get<TextBox>(this.main, "kryptonTextBox4");

        // Typing the number of the second sale leaves only that sale's row.
        search.Text = this.sales[1].ToString();
        Assert.Equal(new[] { this.sales[1] + "|Minh" }, Ui.Rows(this.SalesGrid, "SaleID", "CustomerName"));

        // The X button clears the search box, and all three sales return.
        Ui.Click(this.main, "buttonSpecAny4_Click");
        Assert.Equal(3, Ui.Rows(this.SalesGrid, "SaleID").Count);
    }

    [Fact]
    public void ViewSelectedOpensTheSaleInTheVoucherEditorWithItsLinesCustomerDiscountAndDate()
    {
        Ui.Click(this.main, "klSales_LinkClicked");
        // The third sale, which has two lines and a discount of 5.
        Ui.Select(this.SalesGrid, "SaleID", this.sales[2]);
        string shown = null;
        // Records the first two lines, the customer, the date, the discount and the total as the
        // editor shows them.
        Ui.When<OrderEditorForm>(form => shown = string.Join(";", Ui.Rows(Ui.Get<DataGridView>(form, "MyData"), "VatTu", "ProductName", "Quantity", "UnitPrice", "Amount").Take(2))
            + ";" + Ui.Get<ComboBox>(form, "cboNhaCungCap").SelectedValue + ";" + Ui.Get<DateTimePicker>(form, "NgayNhapHang").Value.Date.ToString("d", CultureInfo.InvariantCulture)
            + ";" + Ui.Get<TextBox>(form, "txtChietKhau").Text + ";" + Ui.Get<TextBox>(form, "txtTongCong").Text);

        Ui.Click(this.main, "klSaleView_LinkClicked");

        // Each line carries product id, title, quantity, amount and quantity × amount, and 205 =
        // 200 + 10 − 5.
        Assert.Equal($"{this.hammer}|Hammer|2|100|200;{this.paint}|Red paint|1|10|10;{this.lan};{DateTime.Today.ToString("d", CultureInfo.InvariantCulture)};5;205", shown);
    }

    [Theory]
    [InlineData("klProducts_LinkClicked", "Products")]
    [InlineData("klCustomers_LinkClicked", "Customers")]
    [InlineData("klSales_LinkClicked", "Sales")]
    public void ShortcutsSwitchTabs(string link, string tab)
    {
        Ui.Click(this.main, link);

        // Each link selects the tab that has that text.
        Assert.Equal(tab, Ui.Get<XtraTabControl>(this.main, "xtraTabControl1").SelectedTabPage.Text);
    }

    /// <summary>
    /// Each link is paired with the window type it shows; the customer link opens ProductEditForm.
    /// </summary>
    [Theory]
    [InlineData("klNewProduct_LinkClicked", typeof(EntryEditorForm))]
    [InlineData("klNewCustomer_LinkClicked", typeof(ProductEditForm))]
    [InlineData("klNewSale_LinkClicked", typeof(OrderEditorForm))]
    [InlineData("klCompanyInfo_LinkClicked", typeof(CompanyInfoForm))]
    [InlineData("klReports_LinkClicked", typeof(ReportsDialog))]
    public void ShortcutsOpenTheirWindows(string link, Type window)
    {
        Type opened = null;
        // When<Form> takes the last visible open form, which is the window the link shows, since
        // it opened after MainForm.
        Ui.When<Form>(form => opened = form.GetType());

        Ui.Click(this.main, link);

        Assert.Equal(window, opened);
    }

}
