/*
 * Drives the Customers tab of MainForm and the customer editor through their named handlers, then
 * checks the customer grid and the database. The constructor opens a fresh MainForm for each test.
 * Db.Customer seeds a row and returns its id, and Ui finds controls and handlers by name. Edit
 * registers a callback for the editor before clicking the link that opens it, so reading, filling
 * and saving all happen inside that callback.
 */
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The Customers tab and the customer editor.
/// </summary>
public class CustomerTests : DatabaseTest
{
    private static readonly string[] Boxes = { "textBoxName", "textBoxContact", "richTextBoxAddress", "textBoxPhone", "textBoxFax", "textBoxEmail", "textBoxWebsite" };
    /// <summary>
    /// Grid columns in the order matching Boxes, so the value typed into textBoxFax is read back
    /// under Country and the one typed into textBoxWebsite under City.
    /// </summary>
    private static readonly string[] Columns = { "Name", "Mobile", "Address", "Phone", "Country", "Email", "City" };
    private readonly MainForm main;

    public CustomerTests()
    {
        this.main = Ui.Open(new MainForm());
    }

    private DataGridView Grid => Ui.Get<DataGridView>(this.main, "dataGridView3");

    [Fact]
    public void CustomersAddedThroughTheEditorShowInTheGridWithEveryField()
    {
        this.Edit("klCustomerAdd_LinkClicked", "Lan", "0901", "2 Le Loi", "5550", "Vietnam", "lan@example.com", "Hue");
        this.Edit("klNewCustomer_LinkClicked", "Minh", "0902", "3 Tran Phu", "5551", "Laos", "minh@example.com", "Vientiane");

        Assert.Equal(new[] { "Lan|0901|2 Le Loi|5550|Vietnam|lan@example.com|Hue", "Minh|0902|3 Tran Phu|5551|Laos|minh@example.com|Vientiane" }, Ui.Rows(this.Grid, Columns));
    }

    [Fact]
    public void EditingTheSelectedCustomerShowsItsValuesAndSavesTheChange()
    {
        int id = Db.Customer("Lan");
        Ui.Click(this.main, "klCustomers_LinkClicked");
        Ui.Select(this.Grid, "CustomerID", id);

        string shown = this.Edit("klCustomerEdit_LinkClicked", "Lan Anh", "0999", "9 Hung Vuong", "1234", "Vietnam", "lan@example.com", "Da Nang");

        // The editor first shows the values seeded for "Lan", while the grid afterwards holds the
        // saved edit.
        Assert.Equal(id + "|Lan|0900|1 Lan Street|1234|Vietnam|Lan@example.com|Hue", shown);
        Assert.Equal(new[] { id + "|Lan Anh|0999|9 Hung Vuong|1234|Vietnam|lan@example.com|Da Nang" }, Ui.Rows(this.Grid, "CustomerID", "Name", "Mobile", "Address", "Phone", "Country", "Email", "City"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void TheEditorRefusesAnEmptyRequiredField(int empty)
    {
        var form = Ui.Open(new ProductEditForm());
        for (int i = 0; i < Boxes.Length; i++)
        {
            // A single space rather than an empty string, so blank text must count as empty; with
            // empty = 1, textBoxContact gets " " and the other six boxes get "x".
            Ui.Get<Control>(form, Boxes[i]).Text = i == empty ? " " : "x";
        }

        Ui.Click(form, "buttonSave_Click");

        Assert.NotEmpty(Ui.Get<ErrorProvider>(form, "errorProvider").GetError(Ui.Get<Control>(form, Boxes[empty])));
        // Nothing reaches the table when any required box is refused.
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM [Customers]"));
    }

    [Fact]
    public void QuickSearchLeavesTheMatchingNamesAndTheXButtonShowsAllAgain()
    {
        Db.Customer("Lan");
        Db.Customer("Lan Anh");
        Db.Customer("Minh");
        var search = Ui.Get<TextBox>(this.main, "kryptonTextBox2");

        // Setting Text alone filters the grid; lowercase "lan" still keeps "Lan" and "Lan Anh" but
        // drops "Minh".
        search.Text = "lan";
        Assert.Equal(new[] { "Lan", "Lan Anh" }, Ui.Rows(this.Grid, "Name"));

        Ui.Click(this.main, "buttonSpecAny2_Click");
        Assert.Equal(3, Ui.Rows(this.Grid, "Name").Count);
    }

    [Theory]
    [InlineData(DialogResult.Yes, new[] { "Minh" })]
    [InlineData(DialogResult.No, new[] { "Lan", "Minh" })]
    public void DeletingACustomerAsksFirst(DialogResult answer, string[] left)
    {
        int id = Db.Customer("Lan");
        Db.Customer("Minh");
        Ui.Click(this.main, "klCustomers_LinkClicked");
        Ui.Select(this.Grid, "CustomerID", id);
        // The answer is set before the delete click so the confirmation receives it; No leaves
        // both rows.
        var said = Ui.Answer(answer);

        Ui.Click(this.main, "klCustomerDelete_LinkClicked");

        Assert.Equal("Warning", said[0]);
        Assert.Equal(left, Ui.Rows(this.Grid, "Name"));
    }

    /// <summary>Opens the editor through a link, reads what it shows, fills it and saves.</summary>
    private string Edit(string link, params string[] values)
    {
        string shown = null;
        // Set before the link is clicked so it is in place when the editor opens; shown gathers
        // textBoxId, then each box's text before it is overwritten.
        Ui.When<ProductEditForm>(form =>
        {
            shown = Ui.Get<Control>(form, "textBoxId").Text;
            for (int i = 0; i < Boxes.Length; i++)
            {
                shown += "|" + Ui.Get<Control>(form, Boxes[i]).Text;
                Ui.Get<Control>(form, Boxes[i]).Text = values[i];
            }

            Ui.Click(form, "buttonSave_Click");
        });
        Ui.Click(this.main, link);
        return shown;
    }
}
