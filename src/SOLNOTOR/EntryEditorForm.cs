/*
 * Lets the user enter or edit a product's category, title and price and saves it through
 * DatabaseConnection. The parameterless constructor opens an empty form that adds a new product,
 * while the ProductRecord constructor prefills the fields and switches the form to update mode.
 * Okay_Click checks the fields in order, builds a ProductRecord and calls AddProduct or
 * UpdateProduct depending on that mode.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Window for adding or updating an entry.
/// </summary>
public sealed class EntryEditorForm : KryptonForm
{
    private IContainer components;
    private KryptonManager kryptonManager;
    private KryptonLabel kryptonLabel1;
    private KryptonTextBox productId;
    private KryptonLabel kryptonLabel2;
    private KryptonTextBox category;
    private KryptonLabel kryptonLabel3;
    private KryptonTextBox title;
    private KryptonLabel kryptonLabel4;
    private KryptonTextBox price;
    private KryptonButton okay;
    private KryptonButton cancel;
    private ErrorProvider errorProvider;
    /// <summary>
    /// Chooses between update and insert in Okay_Click; only the ProductRecord constructor sets it
    /// to true.
    /// </summary>
    private bool isUpdate;

    /// <summary>
    /// Initializes a new instance of the EntryEditorForm class.
    /// </summary>
    public EntryEditorForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the EntryEditorForm class.
    /// This constructor takes its data from the given record.
    /// </summary>
    public EntryEditorForm(ProductRecord record)
    {
        this.InitializeComponent();
        this.isUpdate = true;
        // The id box is disabled and read-only, so this text reaches int.Parse in Okay_Click
        // unchanged.
        this.productId.Text = record.Id.ToString();
        this.category.Text = record.Category;
        this.title.Text = record.Title;
        // Price goes out as text here and is parsed back with double.TryParse on save, which uses
        // the current culture's number format.
        this.price.Text = record.Price.ToString();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        // components owns the KryptonManager and ErrorProvider created in InitializeComponent, so
        // disposing it releases both.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls of the window.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.kryptonManager = new KryptonManager(this.components);
        this.kryptonLabel1 = new KryptonLabel();
        this.productId = new KryptonTextBox();
        this.kryptonLabel2 = new KryptonLabel();
        this.category = new KryptonTextBox();
        this.kryptonLabel3 = new KryptonLabel();
        this.title = new KryptonTextBox();
        this.kryptonLabel4 = new KryptonLabel();
        this.price = new KryptonTextBox();
        this.okay = new KryptonButton();
        this.cancel = new KryptonButton();
        this.errorProvider = new ErrorProvider(this.components);
        ((ISupportInitialize)this.errorProvider).BeginInit();
        this.SuspendLayout();

        // kryptonLabel1
        this.kryptonLabel1.Location = new System.Drawing.Point(70, 36);
        this.kryptonLabel1.Name = ResourceStrings.GetString(1834641471);
        this.kryptonLabel1.Size = new System.Drawing.Size(68, 20);
        this.kryptonLabel1.TabIndex = 0;
        this.kryptonLabel1.Values.Text = ResourceStrings.GetString(1834644347);

        // productId
        this.productId.AlwaysActive = false;
        this.productId.Enabled = false;
        this.productId.Location = new System.Drawing.Point(144, 36);
        this.productId.Name = ResourceStrings.GetString(1834644330);
        this.productId.ReadOnly = true;
        this.productId.Size = new System.Drawing.Size(280, 20);
        this.productId.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.productId.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.productId.StateDisabled.Back.Color1 = System.Drawing.Color.White;
        this.productId.TabIndex = 1;
        this.productId.Text = ResourceStrings.GetString(1834644295);
        this.productId.TextAlign = HorizontalAlignment.Right;

        // kryptonLabel2
        this.kryptonLabel2.Location = new System.Drawing.Point(42, 62);
        this.kryptonLabel2.Name = ResourceStrings.GetString(1834641410);
        this.kryptonLabel2.Size = new System.Drawing.Size(96, 20);
        this.kryptonLabel2.TabIndex = 2;
        this.kryptonLabel2.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.kryptonLabel2.Values.Text = ResourceStrings.GetString(1834644275);

        // category
        this.category.AlwaysActive = false;
        this.category.Location = new System.Drawing.Point(144, 62);
        this.category.MaxLength = 20;
        this.category.Name = ResourceStrings.GetString(1834644268);
        this.category.Size = new System.Drawing.Size(280, 20);
        this.category.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.category.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.category.TabIndex = 3;

        // kryptonLabel3
        this.kryptonLabel3.Location = new System.Drawing.Point(38, 88);
        this.kryptonLabel3.Name = ResourceStrings.GetString(1834645487);
        this.kryptonLabel3.Size = new System.Drawing.Size(100, 20);
        this.kryptonLabel3.TabIndex = 4;
        this.kryptonLabel3.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.kryptonLabel3.Values.Text = ResourceStrings.GetString(1834644251);

        // title
        this.title.AlwaysActive = false;
        this.title.Location = new System.Drawing.Point(144, 88);
        this.title.MaxLength = 255;
        this.title.Name = ResourceStrings.GetString(1834644212);
        this.title.Size = new System.Drawing.Size(280, 20);
        this.title.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.title.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.title.TabIndex = 5;

        // kryptonLabel4
        this.kryptonLabel4.Location = new System.Drawing.Point(64, 114);
        this.kryptonLabel4.Name = ResourceStrings.GetString(1834645448);
        this.kryptonLabel4.Size = new System.Drawing.Size(74, 20);
        this.kryptonLabel4.TabIndex = 6;
        this.kryptonLabel4.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.kryptonLabel4.Values.Text = ResourceStrings.GetString(1834644195);

        // price
        this.price.AlwaysActive = false;
        this.price.Location = new System.Drawing.Point(144, 114);
        this.price.MaxLength = 30;
        this.price.Name = ResourceStrings.GetString(1834644178);
        this.price.Size = new System.Drawing.Size(280, 20);
        this.price.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.price.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.price.TabIndex = 7;

        // okay
        this.okay.Location = new System.Drawing.Point(238, 157);
        this.okay.Name = ResourceStrings.GetString(1834645241);
        this.okay.Size = new System.Drawing.Size(90, 25);
        this.okay.TabIndex = 8;
        this.okay.Values.Text = ResourceStrings.GetString(1834645229);
        this.okay.Click += new EventHandler(this.Okay_Click);

        // cancel
        this.cancel.Location = new System.Drawing.Point(334, 157);
        this.cancel.Name = ResourceStrings.GetString(1834645204);
        this.cancel.Size = new System.Drawing.Size(90, 25);
        this.cancel.TabIndex = 9;
        this.cancel.Values.Text = ResourceStrings.GetString(1834645188);
        this.cancel.Click += new EventHandler(this.Cancel_Click);

        // errorProvider
        this.errorProvider.ContainerControl = this;

        // EntryEditorForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(462, 204);
        this.Controls.Add(this.cancel);
        this.Controls.Add(this.okay);
        this.Controls.Add(this.price);
        this.Controls.Add(this.kryptonLabel4);
        this.Controls.Add(this.title);
        this.Controls.Add(this.kryptonLabel3);
        this.Controls.Add(this.category);
        this.Controls.Add(this.kryptonLabel2);
        this.Controls.Add(this.productId);
        this.Controls.Add(this.kryptonLabel1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = ResourceStrings.GetString(1834644175);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1834644153);
        ((ISupportInitialize)this.errorProvider).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Handles the click event of the cancel button.
    /// </summary>
    /// <param name="sender">Cancel button.</param>
    /// <param name="e">Click arguments.</param>
    private void Cancel_Click(object sender, EventArgs e)
    {
        // Marks the dialog as cancelled before closing, so a caller using ShowDialog sees Cancel
        // and saves nothing.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Handles the click event of the okay button.
    /// </summary>
    /// <param name="sender">Okay button.</param>
    /// <param name="e">Click arguments.</param>
    private void Okay_Click(object sender, EventArgs e)
    {
        ProductRecord record = new ProductRecord();

        // Fields are checked in tab order, and the first empty or invalid one gets an error icon
        // and ends the handler, so only one field shows an error at a time.
        if (string.IsNullOrEmpty(this.category.Text.Trim()))
        {
            this.errorProvider.SetError(this.category, "Address line 1 cannot be empty.");
            return;
        }
        else 
        {
            // Clears any error icon left by an earlier failed attempt once this field passes.
            this.errorProvider.SetError(this.category, string.Empty);
            record.Category = this.category.Text.Trim();
        }

        if (string.IsNullOrEmpty(this.title.Text.Trim()))
        {
            this.errorProvider.SetError(this.title, "Address line 2 cannot be empty.");
            return;
        }
        else
        {
            this.errorProvider.SetError(this.title, string.Empty);
            record.Title = this.title.Text.Trim();
        }

        double value = 0.0;
        if (string.IsNullOrEmpty(this.price.Text.Trim()))
        {
            this.errorProvider.SetError(this.price, "Town/State cannot be empty.");
            return;
        }
        else if (!double.TryParse(this.price.Text.Trim(), out value))
        {
            this.errorProvider.SetError(this.price, ResourceStrings.GetString(1834644018));
            return;
        }
        else
        {
            this.errorProvider.SetError(this.price, string.Empty);
            record.Price = value;
        }

        bool success = false;
        if (this.isUpdate)
        {
            // The Id is set only in update mode; a new record is sent without one.
            record.Id = int.Parse(this.productId.Text.Trim());
            success = DatabaseConnection.UpdateProduct(record);
        }
        else
        {
            success = DatabaseConnection.AddProduct(record);
        }

        // On a failed save the form stays open with the user's input kept, so they can try again.
        if (!success)
        {
            KryptonMessageBox.Show("Program could not add the addresss in the system, Please try again.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Setting DialogResult on a modal form closes it, so no explicit Close is needed here.
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
}
