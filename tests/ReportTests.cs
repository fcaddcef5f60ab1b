/*
 * Checks the printed reports, the Sales By Product tab and the company info against the same data.
 * The constructor adds customer Lan, the products Hammer and Red paint, and two sales, one dated
 * today and one three days earlier, then opens MainForm. Report windows are caught with Ui.When,
 * and their text is read through Page, which flattens the report viewer's first control into lines
 * of "|"-joined values. Sales By Product tests set the tab's two date pickers through Between
 * before clicking its buttons.
 */
using System;
using System.Windows.Forms;
using SOLNOTOR;
using Xunit;

/// <summary>
/// The sale report, Sales By Product and its report, the reports dialog and the company info.
/// </summary>
public class ReportTests : DatabaseTest
{
    private readonly int lan;
    private readonly int sale;
    private readonly MainForm main;

    public ReportTests()
    {
        this.lan = Db.Customer("Lan");
        int hammer = Db.Product("Tools", "Hammer", 12);
        int paint = Db.Product("Paint", "Red paint", 4);
        // Db.Sale takes product, title, quantity and amount for each line, so today's sale comes
        // to 2 × 100 + 3 × 10 = 230.
        this.sale = Db.Sale(this.lan, DateTime.Today, 0, hammer, "Hammer", 2, 100, paint, "Red paint", 3, 10);
        // A single Hammer line of 1 × 50 = 50, dated three days back, so any range that starts
        // today leaves it out.
        Db.Sale(this.lan, DateTime.Today.AddDays(-3), 0, hammer, "Hammer", 1, 50);
        this.main = Ui.Open(new MainForm());
    }

    [Fact]
    public void AConfirmedSaleOpensAReportOfTheCompanyTheCustomerTheSaleAndItsLines()
    {
        // Confirmed beforehand through the data layer; no message box answer is registered, so the
        // editor's confirm button goes straight on to open the report.
        Assert.True(DatabaseConnection.XacNhanPhieu(this.sale));
        Ui.Click(this.main, "klSales_LinkClicked");
        Ui.Select(Ui.Get<DataGridView>(this.main, "dataGridView4"), "SaleID", this.sale);
        string report = null;
        Ui.When<OrderEditorForm>(form =>
        {
            // Registered inside the editor callback, because the report is opened from the editor.
            Ui.When<ReportForm>(shown => report = Page(shown));
            Ui.Click(form, "btnXacNhanPhieu_Click");
        });

        Ui.Click(this.main, "klSaleView_LinkClicked");

        // The report text gives each table's name, its column header and its rows; company row 1
        // is the row that DatabaseTest resets.
        Assert.Contains("CompanyInfoDS_CompanyInfo\nCompanyID | CompanyName | Address | Phone | Email\n1 | SOLNOTOR", report);
        Assert.Contains("| Lan | 1234 | 0900 | Lan@example.com | 1 Lan Street | Vietnam | Hue", report);
        // The date is compared in the current culture's format, the same format the report prints.
        Assert.Contains(this.sale + " | " + DateTime.Today + " | Hammer, Red paint | 230 | Lan", report);
        // Each line shows unit PCS, quantity, amount and their product, for example 2 × 100 = 200.
        Assert.Contains("| Hammer | PCS | 2 | 100 | 200\n", report);
        Assert.Contains("| Red paint | PCS | 3 | 10 | 30\n", report);
    }

    [Fact]
    public void SalesByProductListsEachProductsTotalBetweenTheDatesAndClears()
    {
        // This range takes in both sales: Hammer 200 + 50 = 250 and Red paint 30.
        this.Between(DateTime.Today.AddDays(-3), DateTime.Today);

        Ui.Click(this.main, "kryptonButton1_Click");
        // The grid's ProductID column holds the category title.
        Assert.Equal(new[] { "Tools|Hammer|250", "Paint|Red paint|30" }, Ui.Rows(this.ProductsGrid, "ProductID", "Title", "Total"));

        // With today only, Hammer falls back to 200.
        this.Between(DateTime.Today, DateTime.Today);
        Ui.Click(this.main, "kryptonButton1_Click");
        Assert.Equal(new[] { "Hammer|200", "Red paint|30" }, Ui.Rows(this.ProductsGrid, "Title", "Total"));

        // kryptonButton4 empties the grid.
        Ui.Click(this.main, "kryptonButton4_Click");
        Assert.Empty(Ui.Rows(this.ProductsGrid, "Title"));
    }

    [Fact]
    public void SalesByProductRefusesAReversedRange()
    {
        // The end date comes before the start date.
        this.Between(DateTime.Today, DateTime.Today.AddDays(-3));
        var said = Ui.Answer(DialogResult.OK);

        Ui.Click(this.main, "kryptonButton1_Click");

        // said[0] is the message box's caption.
        Assert.Equal("Wrong Date Values!", said[0]);
        // Nothing is listed for the reversed range.
        Assert.Empty(Ui.Rows(this.ProductsGrid, "Title"));
    }

    [Fact]
    public void TheSalesByProductReportShowsTheRowsOfTheTab()
    {
        this.Between(DateTime.Today.AddDays(-3), DateTime.Today);
        Ui.Click(this.main, "kryptonButton1_Click");
        string report = null;
        Ui.When<SalesReportForm>(shown => report = Page(shown));

        // kryptonButton2 opens the report built from what the tab listed.
        Ui.Click(this.main, "kryptonButton2_Click");

        Assert.Contains("SalesProductDS_SalesProductView\nCategoryTitle | Title | Total\nTools | Hammer | 250\nPaint | Red paint | 30\n", report);
    }

    [Fact]
    public void TheReportsDialogOpensTheReportForItsDates()
    {
        var dialog = Ui.Open(new ReportsDialog());
        // Only the start date is set; the totals of 200 and 30 show that the three-day-old sale
        // falls outside the dialog's range.
        Ui.Get<DateTimePicker>(dialog, "startDate").Value = DateTime.Today;
        string report = null;
        Ui.When<SalesReportForm>(shown => report = Page(shown));

        Ui.Click(dialog, "Report_Click");

        Assert.Contains("Total\nTools | Hammer | 200\nPaint | Red paint | 30\n", report);
    }

    [Fact]
    public void TheCompanyInfoSavedInItsFormShowsInTheNextReport()
    {
        var form = Ui.Open(new CompanyInfoForm());
        Ui.Get<TextBox>(form, "companyName").Text = "Hue Hardware";
        Ui.Get<TextBox>(form, "phone").Text = "054 123";

        // Saves the changed company name and phone number.
        Ui.Click(form, "Okay_Click");

        var report = Ui.Open(new SalesReportForm(DateTime.Today, DateTime.Today));
        // Address and Email stay empty from the reset, hence the blank fields between the
        // separators.
        Assert.Contains("1 | Hue Hardware |  | 054 123 | ", Page(report));
    }

    private DataGridView ProductsGrid => Ui.Get<DataGridView>(this.main, "dataGridView5");

    /// <summary>Gets the text the report viewer shows.</summary>
    private static string Page(Form report)
    {
        // Line breaks become "\n" so the checks match whatever Environment.NewLine is.
        return Ui.Get<Control>(report, "reportViewer1").Controls[0].Text.Replace(Environment.NewLine, "\n");
    }

    /// <summary>Sets the two dates of the Sales By Product tab.</summary>
    private void Between(DateTime start, DateTime end)
    {
        Ui.Get<DateTimePicker>(this.main, "kryptonDateTimePicker1").Value = start;
        Ui.Get<DateTimePicker>(this.main, "kryptonDateTimePicker2").Value = end;
    }
}
