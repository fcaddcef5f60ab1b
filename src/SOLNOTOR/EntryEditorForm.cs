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
    private KryptonTextBox shippingAddressID;
    private KryptonLabel kryptonLabel2;
    private KryptonTextBox addressLine1;
    private KryptonLabel kryptonLabel3;
    private KryptonTextBox addressLine2;
    private KryptonLabel kryptonLabel4;
    private KryptonTextBox town;
    private KryptonButton okay;
    private KryptonButton cancel;
    private ErrorProvider errorProvider;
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
        this.shippingAddressID.Text = record.Id.ToString();
        this.addressLine1.Text = record.Category;
        this.addressLine2.Text = record.Title;
        this.town.Text = record.Price.ToString();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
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
        this.shippingAddressID = new KryptonTextBox();
        this.kryptonLabel2 = new KryptonLabel();
        this.addressLine1 = new KryptonTextBox();
        this.kryptonLabel3 = new KryptonLabel();
        this.addressLine2 = new KryptonTextBox();
        this.kryptonLabel4 = new KryptonLabel();
        this.town = new KryptonTextBox();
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

        // shippingAddressID
        this.shippingAddressID.AlwaysActive = false;
        this.shippingAddressID.Enabled = false;
        this.shippingAddressID.Location = new System.Drawing.Point(144, 36);
        this.shippingAddressID.Name = ResourceStrings.GetString(1834644330);
        this.shippingAddressID.ReadOnly = true;
        this.shippingAddressID.Size = new System.Drawing.Size(280, 20);
        this.shippingAddressID.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.shippingAddressID.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.shippingAddressID.StateDisabled.Back.Color1 = System.Drawing.Color.White;
        this.shippingAddressID.TabIndex = 1;
        this.shippingAddressID.Text = ResourceStrings.GetString(1834644295);
        this.shippingAddressID.TextAlign = HorizontalAlignment.Right;

        // kryptonLabel2
        this.kryptonLabel2.Location = new System.Drawing.Point(42, 62);
        this.kryptonLabel2.Name = ResourceStrings.GetString(1834641410);
        this.kryptonLabel2.Size = new System.Drawing.Size(96, 20);
        this.kryptonLabel2.TabIndex = 2;
        this.kryptonLabel2.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.kryptonLabel2.Values.Text = ResourceStrings.GetString(1834644275);

        // addressLine1
        this.addressLine1.AlwaysActive = false;
        this.addressLine1.Location = new System.Drawing.Point(144, 62);
        this.addressLine1.MaxLength = 20;
        this.addressLine1.Name = ResourceStrings.GetString(1834644268);
        this.addressLine1.Size = new System.Drawing.Size(280, 20);
        this.addressLine1.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.addressLine1.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.addressLine1.TabIndex = 3;

        // kryptonLabel3
        this.kryptonLabel3.Location = new System.Drawing.Point(38, 88);
        this.kryptonLabel3.Name = ResourceStrings.GetString(1834645487);
        this.kryptonLabel3.Size = new System.Drawing.Size(100, 20);
        this.kryptonLabel3.TabIndex = 4;
        this.kryptonLabel3.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.kryptonLabel3.Values.Text = ResourceStrings.GetString(1834644251);

        // addressLine2
        this.addressLine2.AlwaysActive = false;
        this.addressLine2.Location = new System.Drawing.Point(144, 88);
        this.addressLine2.MaxLength = 255;
        this.addressLine2.Name = ResourceStrings.GetString(1834644212);
        this.addressLine2.Size = new System.Drawing.Size(280, 20);
        this.addressLine2.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.addressLine2.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.addressLine2.TabIndex = 5;

        // kryptonLabel4
        this.kryptonLabel4.Location = new System.Drawing.Point(64, 114);
        this.kryptonLabel4.Name = ResourceStrings.GetString(1834645448);
        this.kryptonLabel4.Size = new System.Drawing.Size(74, 20);
        this.kryptonLabel4.TabIndex = 6;
        this.kryptonLabel4.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.kryptonLabel4.Values.Text = ResourceStrings.GetString(1834644195);

        // town
        this.town.AlwaysActive = false;
        this.town.Location = new System.Drawing.Point(144, 114);
        this.town.MaxLength = 30;
        this.town.Name = ResourceStrings.GetString(1834644178);
        this.town.Size = new System.Drawing.Size(280, 20);
        this.town.StateActive.Border.Color1 = System.Drawing.Color.FromArgb(241, 209, 77);
        this.town.StateActive.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        this.town.TabIndex = 7;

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
        this.Controls.Add(this.town);
        this.Controls.Add(this.kryptonLabel4);
        this.Controls.Add(this.addressLine2);
        this.Controls.Add(this.kryptonLabel3);
        this.Controls.Add(this.addressLine1);
        this.Controls.Add(this.kryptonLabel2);
        this.Controls.Add(this.shippingAddressID);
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

        if (string.IsNullOrEmpty(this.addressLine1.Text.Trim()))
        {
            this.errorProvider.SetError(this.addressLine1, "Address line 1 cannot be empty.");
            return;
        }
        else 
        {
            this.errorProvider.SetError(this.addressLine1, string.Empty);
            record.Category = this.addressLine1.Text.Trim();
        }

        if (string.IsNullOrEmpty(this.addressLine2.Text.Trim()))
        {
            this.errorProvider.SetError(this.addressLine2, "Address line 2 cannot be empty.");
            return;
        }
        else
        {
            this.errorProvider.SetError(this.addressLine2, string.Empty);
            record.Title = this.addressLine2.Text.Trim();
        }

        double value = 0.0;
        if (string.IsNullOrEmpty(this.town.Text.Trim()))
        {
            this.errorProvider.SetError(this.town, "Town/State cannot be empty.");
            return;
        }
        else if (!double.TryParse(this.town.Text.Trim(), out value))
        {
            this.errorProvider.SetError(this.town, ResourceStrings.GetString(1834644018));
            return;
        }
        else
        {
            this.errorProvider.SetError(this.town, string.Empty);
            record.Price = value;
        }

        bool success = false;
        if (this.isUpdate)
        {
            record.Id = int.Parse(this.shippingAddressID.Text.Trim());
            success = DatabaseConnection.UpdateProduct(record);
        }
        else
        {
            success = DatabaseConnection.AddProduct(record);
        }

        if (!success)
        {
            KryptonMessageBox.Show("Program could not add the addresss in the system, Please try again.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
}
