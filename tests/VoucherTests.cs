/*
 * Exercises OrderEditorForm, the voucher editor, with customer Lan and the products Hammer and Red
 * paint created before each test. Type puts a value into a cell of the MyData grid and then calls
 * MyData_CellEndEdit, because setting a cell's value in code does not raise that event. Fill picks
 * the customer and types lines of product id, quantity and unit price. Message boxes are answered
 * with Ui.Answer before the click that raises them. Results are checked in the editor's boxes and
 * grid, and in the Sales and CHITIETAPM tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SOLNOTOR;
using Xunit;

/// <summary>
/// The sale voucher editor.
/// </summary>
public class VoucherTests : DatabaseTest
{
    private readonly int customer;
    private readonly int hammer;
    private readonly int paint;

    public VoucherTests()
    {
        this.customer = Db.Customer("Lan");
        this.hammer = Db.Product("Tools", "Hammer", 12);
        this.paint = Db.Product("Paint", "Red paint", 4);
    }

    private static DataGridView Grid(OrderEditorForm form) => Ui.Get<DataGridView>(form, "MyData");

    [Fact]
    public void AProductIdShowsTheProductsNameAndAnUnknownOneIsMarkedAndCleared()
    {
        // Opened with no summary, the editor starts a voucher that has not been saved.
        var form = Ui.Open(new OrderEditorForm());

        // The product id goes in the VatTu column, and the editor fills ProductName from it.
        Type(form, 0, "VatTu", this.hammer.ToString());
        // An id that no product has.
        DataGridViewCell unknown = Type(form, 1, "VatTu", "999999");

        Assert.Equal("Hammer", Grid(form).Rows[0].Cells["ProductName"].Value);
        Assert.Equal("Vật tư: '999999' không tồn tại", unknown.ErrorText);
        // The unknown id is cleared from the cell as well as being marked.
        Assert.Equal(string.Empty, unknown.Value);
    }

    /// <summary>
    /// Each case pairs a numeric column with the error text it must show.
    /// </summary>
    [Theory]
    [InlineData("Quantity", "Số lượng phải là số nguyên")]
    [InlineData("UnitPrice", "Thành tiền phải là số ")]
    public void ANumberThatIsNotAnIntegerIsMarkedAndSetToZero(string column, string error)
    {
        var form = Ui.Open(new OrderEditorForm());
        Type(form, 0, "VatTu", this.hammer.ToString());

        // 2.5 is not an integer, whichever of the two columns it goes into.
        DataGridViewCell cell = Type(form, 0, column, "2.5");

        Assert.Equal(error, cell.ErrorText);
        // The cell is reset to the string "0", not to a number.
        Assert.Equal("0", cell.Value);
        // Amount is quantity × unit price and is stored as a long, so a zeroed factor gives 0L.
        Assert.Equal(0L, Grid(form).Rows[0].Cells["Amount"].Value);
    }

    [Fact]
    public void TheLinesAndTheVoucherShowTheirTotalsWithTheDiscountAndPercent()
    {
        // The lines are Hammer 2 × 100 = 200 and Red paint 3 × 50 = 150, which makes a sum of 350
        // and a quantity of 5 before any discount.
        var form = this.Fill(Ui.Open(new OrderEditorForm()), this.hammer, "2", "100", this.paint, "3", "50");

        Ui.Get<TextBox>(form, "txtChietKhau").Text = "20";
        // With a discount of 20 and 10 percent, the total is 350 − 20 − 35 = 295, so the percent
        // is taken from the 350 line sum, not from what is left after the discount.
        Ui.Get<TextBox>(form, "txtPhanTramCK").Text = "10";

        Assert.Equal(new[] { "200", "150" }, Ui.Rows(Grid(form), "Amount"));
        Assert.Equal("5", Ui.Get<TextBox>(form, "txtTongSoLuong").Text);
        Assert.Equal("295", Ui.Get<TextBox>(form, "txtTongCong").Text);
    }

    [Fact]
    public void RemovingALineAsksFirstAndUpdatesTheTotals()
    {
        var form = this.Fill(Ui.Open(new OrderEditorForm()), this.hammer, "2", "100", this.paint, "3", "50");
        // Yes answers the question that is asked before a line is removed.
        Ui.Answer(DialogResult.Yes);

        // A content click in the XoaVatTu column of row 0 removes the Hammer line.
        Ui.Click(form, "MyData_CellContentClick", new DataGridViewCellEventArgs(Grid(form).Columns["XoaVatTu"].Index, 0));

        Assert.Equal(new[] { "Red paint" }, Ui.Rows(Grid(form), "ProductName"));
        // Only Red paint's 150 remains, since no discount or percent was set.
        Assert.Equal("150", Ui.Get<TextBox>(form, "txtTongCong").Text);
    }

    [Fact]
    public void AnEmptyDiscountBoxNeitherStopsRemovingALineNorMarksThePercent()
    {
        var form = this.Fill(Ui.Open(new OrderEditorForm()), this.hammer, "2", "100", this.paint, "3", "50");
        // An empty discount box is read as no discount.
        Ui.Get<TextBox>(form, "txtChietKhau").Text = string.Empty;
        Ui.Get<TextBox>(form, "txtPhanTramCK").Text = "10";
        Ui.Answer(DialogResult.Yes);

        Ui.Click(form, "MyData_CellContentClick", new DataGridViewCellEventArgs(Grid(form).Columns["XoaVatTu"].Index, 0));

        Assert.Equal(string.Empty, Ui.Get<ErrorProvider>(form, "errorProvider1").GetError(Ui.Get<Control>(form, "txtPhanTramCK")));
        // 150 less 10 percent of 150 gives 135.
        Assert.Equal("135", Ui.Get<TextBox>(form, "txtTongCong").Text);
    }

    [Fact]
    public void ClosingSavesTheVoucherAsASaleThatTheSalesTabLists()
    {
        var main = Ui.Open(new MainForm());
        Ui.When<OrderEditorForm>(form =>
        {
            // Filled in inside the callback, because the editor is shown by the link click below.
            this.Fill(form, this.hammer, "2", "100", this.paint, "3", "50");
            Ui.Get<TextBox>(form, "txtChietKhau").Text = "20";
            // Closing the editor saves the voucher.
            Ui.Click(form, "btnDong_Click");
        });

        Ui.Click(main, "klSaleAdd_LinkClicked");

        // 350 − 20 = 330, and the Sales tab lists the new sale once the editor has closed.
        Assert.Equal(new[] { "Hammer, Red paint|330|Lan" }, Ui.Rows(Ui.Get<DataGridView>(main, "dataGridView4"), "ProductTitle", "Price", "CustomerName"));
        // The saved sale keeps the status of a new voucher, the discount of 20 and the quantity 2
        // + 3 = 5.
        Assert.Equal("Đang sửa|20|5", Db.Scalar("SELECT CONCAT([Status], '|', [Discount], '|', [Qty]) FROM [Sales]"));
    }

    [Fact]
    public void AVoucherWithoutCustomerIsNotSaved()
    {
        var form = Ui.Open(new OrderEditorForm());
        // A line is entered, but no customer is chosen.
        Type(form, 0, "VatTu", this.hammer.ToString());
        // OK closes the message box that reports the failed save; said[1] is its text.
        var said = Ui.Answer(DialogResult.OK);

        Ui.Click(form, "btnDong_Click");

        // The error is set on the customer box.
        Assert.Equal("Nhà cung cấp chưa được chọn", Ui.Get<ErrorProvider>(form, "errorProvider1").GetError(Ui.Get<Control>(form, "cboNhaCungCap")));
        Assert.Equal("Không lưu được phiếu nhập", said[1]);
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM [Sales]"));
    }

    [Fact]
    public void ConfirmingSavesAndConfirmsTheVoucherMakesItReadOnlyAndOpensItsReport()
    {
        // A single line, Hammer 2 × 100.
        var form = this.Fill(Ui.Open(new OrderEditorForm()), this.hammer, "2", "100");
        // Yes answers the confirmation question.
        Ui.Answer(DialogResult.Yes);
        bool reported = false;
        // Set when the report window opens.
        Ui.When<ReportForm>(report => reported = true);

        Ui.Click(form, "btnXacNhanPhieu_Click");

        // The voucher, never saved before, was saved and confirmed in one step.
        Assert.Equal("Đã xác nhận", Db.Scalar("SELECT [Status] FROM [Sales]"));
        Assert.True(reported);
        // A confirmed voucher can no longer be edited or deleted from this form.
        Assert.True(Grid(form).ReadOnly);
        Assert.False(Ui.Get<Control>(form, "btnXoaPhieu").Enabled);
    }

    [Fact]
    public void ConfirmingASavedVoucherSavesItsEditedLinesFirst()
    {
        // A saved sale with quantity 2, opened through the Sales tab below.
        int sale = Db.Sale(this.customer, DateTime.Today, 0, this.hammer, "Hammer", 2, 100);
        var main = Ui.Open(new MainForm());
        Ui.When<OrderEditorForm>(form =>
        {
            // Quantity 2 becomes 3, but only in the grid.
            Type(form, 0, "Quantity", "3");
            Ui.Answer(DialogResult.Yes);
            // Even with an empty act, Ui.When still cancels the report window if it is left modal
            // and open, which lets the confirm handler return.
            Ui.When<ReportForm>(report => { });
            Ui.Click(form, "btnXacNhanPhieu_Click");
        });

        Ui.Click(main, "klSaleView_LinkClicked");

        // The new quantity was saved before the sale was confirmed: 3 × 100 = 300.
        Assert.Equal("Đã xác nhận|3|300", Db.Scalar("SELECT CONCAT([Status], '|', [Qty], '|', [Total]) FROM [Sales] WHERE [SaleID] = " + sale));
        // The sale's detail line was rewritten with the quantity 3.
        Assert.Equal(3, Db.Scalar("SELECT [SoLuong] FROM [CHITIETAPM]"));
    }

    [Fact]
    public void ACancelledVoucherNoLongerCountsInTheSales()
    {
        // A second sale, Red paint 1 × 10, which stays counted.
        Db.Sale(this.customer, DateTime.Today, 0, this.paint, "Red paint", 1, 10);
        var form = this.Fill(Ui.Open(new OrderEditorForm()), this.hammer, "2", "100");
        Ui.Answer(DialogResult.Yes);

        // The cancel button, clicked after a Yes answer.
        Ui.Click(form, "btnHuy_Click");

        // Total 200 picks out the Hammer voucher that this form saved and cancelled.
        Assert.Equal("Đã hủy", Db.Scalar("SELECT [Status] FROM [Sales] WHERE [CustomerID] = " + this.customer + " AND [Total] = 200"));
        // SalesView and SalesProductView leave out the cancelled sale, so only Red paint's 10
        // remains.
        Assert.Equal("10", Db.Scalar("SELECT GROUP_CONCAT([SalePrice]) FROM [SalesView]").ToString());
        Assert.Equal("Red paint", Db.Scalar("SELECT GROUP_CONCAT([Title]) FROM [SalesProductView]"));
        // The cancel button is disabled afterwards.
        Assert.False(Ui.Get<Control>(form, "btnHuyPhieu").Enabled);
    }

    [Fact]
    public void DeletingASavedVoucherRemovesTheSaleAndItsLines()
    {
        int sale = Db.Sale(this.customer, DateTime.Today, 0, this.hammer, "Hammer", 2, 100);
        // Opened with a summary of a sale that is already saved.
        var form = Ui.Open(new OrderEditorForm(new SalesSummary(sale)));
        Ui.Answer(DialogResult.Yes);

        Ui.Click(form, "btnXoaPhieu_Click");

        // The form closes with OK once the sale is gone.
        Assert.Equal(DialogResult.OK, form.DialogResult);
        // The two counts are added, so 0 means that no sale and no line is left.
        Assert.Equal(0L, Db.Scalar("SELECT (SELECT COUNT(*) FROM [Sales]) + (SELECT COUNT(*) FROM [CHITIETAPM])"));
    }

    [Fact]
    public void DeletingAnUnsavedVoucherClearsIt()
    {
        // Never saved, so deleting only resets the form.
        var form = this.Fill(Ui.Open(new OrderEditorForm()), this.hammer, "2", "100");
        Ui.Answer(DialogResult.Yes);

        Ui.Click(form, "btnXoaPhieu_Click");

        Assert.Empty(Ui.Rows(Grid(form), "VatTu"));
        Assert.Equal("0", Ui.Get<TextBox>(form, "txtTongCong").Text);
        // No customer is selected after the reset.
        Assert.Equal(0, Ui.Get<ComboBox>(form, "cboNhaCungCap").SelectedValue);
    }

    /// <summary>Types a value in a cell of the lines grid and ends the edit.</summary>
    private static DataGridViewCell Type(OrderEditorForm form, int row, string column, string value)
    {
        DataGridView grid = Grid(form);
        // Adds rows until the target index is no longer the grid's last row, which stays the row
        // for new entries; a grid holding only that row gains one row before row 0 is used.
        while (grid.Rows.Count - 1 <= row)
        {
            grid.Rows.Add();
        }

        DataGridViewCell cell = grid.Rows[row].Cells[column];
        // Setting the value in code raises no end-edit event, so the handler is then called as the
        // grid would call it.
        cell.Value = value;
        Ui.Click(form, "MyData_CellEndEdit", new DataGridViewCellEventArgs(cell.ColumnIndex, row));
        return cell;
    }

    /// <summary>Chooses the customer and types lines of product id, quantity and amount.</summary>
    private OrderEditorForm Fill(OrderEditorForm form, params object[] lines)
    {
        // The customer is set first, because a voucher without one is not saved.
        Ui.Get<ComboBox>(form, "cboNhaCungCap").SelectedValue = this.customer;
        // Three values per line: product id, quantity and unit price.
        for (int i = 0; i < lines.Length; i += 3)
        {
            Type(form, i / 3, "VatTu", lines[i].ToString());
            Type(form, i / 3, "Quantity", (string)lines[i + 1]);
            Type(form, i / 3, "UnitPrice", (string)lines[i + 2]);
        }

        return form;
    }
}
