/*
 * Drives the Products tab of MainForm and the product editor through the Ui helpers, with the
 * tables emptied by DatabaseTest before each test. The constructor opens a fresh MainForm, so each
 * test starts from a grid loaded at that moment. Editor windows and message boxes are handled by
 * Ui.When or Ui.Answer callbacks registered before the click that shows them, because the timer
 * behind those callbacks finds a window only once it is shown. Grid contents are read back as
 * "|"-joined strings of chosen columns.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The Products tab and the product editor.
/// </summary>
public class ProductTests : DatabaseTest
{
    /// <summary>
    /// Opened anew for each test, because xUnit builds a new instance per test;
    /// DatabaseTest.Dispose closes it afterwards.
    /// </summary>
    private readonly MainForm main;

    public ProductTests()
    {
        this.main = Ui.Open(new MainForm());
    }

    private DataGridView Grid => Ui.Get<DataGridView>(this.main, "dataGridView2");

    [Fact]
    public void ProductsAddedThroughTheEditorShowInTheGrid()
    {
        // The editor is filled in and confirmed inside the callback that AddThroughEditor
        // registers.
        this.AddThroughEditor("Tools", "Hammer", "12.5");
        this.AddThroughEditor("Paint", "Red paint", "4");

        // Rows appear in the order they were added, and the Unit column shows the price as typed,
        // 12.5 and 4.
        Assert.Equal(new[] { "Tools|Hammer|12.5", "Paint|Red paint|4" }, Ui.Rows(this.Grid, "CategoryTitle", "Title", "Unit"));
    }

    [Fact]
    public void EditingTheSelectedProductChangesItsRow()
    {
        int id = Db.Product("Tools", "Hammer", 12.5);
        // Switches to the Products tab before a row is selected.
        Ui.Click(this.main, "klProducts_LinkClicked");
        Ui.Select(this.Grid, "ProductID", id);
        string shown = null;
        Ui.When<EntryEditorForm>(form =>
        {
            // Captured before any change, to show that the editor opened with the selected
            // product's values.
            shown = string.Join("|", Ui.Get<TextBox>(form, "productId").Text, Ui.Get<TextBox>(form, "category").Text, Ui.Get<TextBox>(form, "title").Text, Ui.Get<TextBox>(form, "price").Text);
            Ui.Get<TextBox>(form, "title").Text = "Claw hammer";
            Ui.Get<TextBox>(form, "price").Text = "15";
            Ui.Click(form, "Okay_Click");
        });

        Ui.Click(this.main, "klProductEdit_LinkClicked");

        Assert.Equal(id + "|Tools|Hammer|12.5", shown);
        // A single row means the edit changed the existing product rather than adding another one.
        Assert.Equal(new[] { id + "|Tools|Claw hammer|15" }, Ui.Rows(this.Grid, "ProductID", "CategoryTitle", "Title", "Unit"));
    }

    /// <summary>
    /// Each case leaves one box empty or non-numeric; refused names the editor's TextBox field that
    /// must carry the error.
    /// </summary>
    [Theory]
    [InlineData("", "Hammer", "12", "category")]
    [InlineData("Tools", "", "12", "title")]
    [InlineData("Tools", "Hammer", "twelve", "price")]
    public void TheEditorRefusesAMissingOrWrongValue(string category, string title, string price, string refused)
    {
        var form = Ui.Open(new EntryEditorForm());
        Ui.Get<TextBox>(form, "category").Text = category;
        Ui.Get<TextBox>(form, "title").Text = title;
        Ui.Get<TextBox>(form, "price").Text = price;

        Ui.Click(form, "Okay_Click");

        Assert.NotEmpty(Ui.Get<ErrorProvider>(form, "errorProvider").GetError(Ui.Get<TextBox>(form, refused)));
        // DialogResult stays None, so the editor remains open for a correction.
        Assert.Equal(DialogResult.None, form.DialogResult);
        // COUNT(*) comes back as a long, hence 0L.
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM [Products]"));
    }

    [Fact]
    public void QuickSearchLeavesTheMatchingTitlesAndTheXButtonShowsAllAgain()
    {
        Db.Product("Tools", "Hammer", 12);
        Db.Product("Tools", "Sledgehammer", 40);
        Db.Product("Paint", "Red paint", 4);
        var search = Ui.Get<TextBox>(this.main, "kryptonTextBox1");

        // Typing filters the grid at once; "hammer" matches both Hammer and Sledgehammer, so the
        // match ignores case and finds the text inside a title.
        search.Text = "hammer";
        Assert.Equal(new[] { "Hammer", "Sledgehammer" }, Ui.Rows(this.Grid, "Title"));

        // The X button empties the search box, and all three products show again.
        Ui.Click(this.main, "buttonSpecAny1_Click");
        Assert.Equal(string.Empty, search.Text);
        Assert.Equal(3, Ui.Rows(this.Grid, "Title").Count);
    }

    /// <summary>
    /// Yes deletes Hammer, while No leaves both products in place.
    /// </summary>
    [Theory]
    [InlineData(DialogResult.Yes, new[] { "Red paint" })]
    [InlineData(DialogResult.No, new[] { "Hammer", "Red paint" })]
    public void DeletingAProductAsksFirst(DialogResult answer, string[] left)
    {
        int id = Db.Product("Tools", "Hammer", 12);
        Db.Product("Paint", "Red paint", 4);
        Ui.Click(this.main, "klProducts_LinkClicked");
        Ui.Select(this.Grid, "ProductID", id);
        // Registered before the click, because the handler asks for confirmation before deleting.
        var said = Ui.Answer(answer);

        Ui.Click(this.main, "klProductDelete_LinkClicked");

        // said holds the message box's caption and text; the text names the product that is about
        // to go.
        Assert.Contains("Are you sure you want to delete product Hammer?", said);
        Assert.Equal(left, Ui.Rows(this.Grid, "Title"));
    }

    private void AddThroughEditor(string category, string title, string price)
    {
        // The callback runs once the editor is shown, types the three values and confirms; the
        // link click below is what shows the editor.
        Ui.When<EntryEditorForm>(form =>
        {
            Ui.Get<TextBox>(form, "category").Text = category;
            Ui.Get<TextBox>(form, "title").Text = title;
            Ui.Get<TextBox>(form, "price").Text = price;
            Ui.Click(form, "Okay_Click");
        });
        Ui.Click(this.main, "klProductAdd_LinkClicked");
    }
}
