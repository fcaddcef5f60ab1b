/*
 * Collects one customer's details and saves them as a new row or as changes to an existing one.
 * Which path is taken depends on the constructor used: the parameterless one leaves isEditing
 * false, and the record one fills the boxes and sets it. On save, the boxes are read back into a
 * fresh CustomerRecord and passed to DatabaseConnection. The box named for fax holds the record's
 * country, and the one named for website holds its city.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>Adds a new record or edits an existing one.</summary>
public sealed class ProductEditForm : KryptonForm
{
    private IContainer components;
    private KryptonManager kryptonManager;
    private KryptonLabel labelId;
    private KryptonTextBox textBoxId;
    private KryptonLabel labelName;
    private KryptonTextBox textBoxName;
    private KryptonLabel labelContact;
    private KryptonTextBox textBoxContact;
    private KryptonLabel labelAddress;
    private KryptonLabel labelPhone;
    private KryptonTextBox textBoxPhone;
    private KryptonLabel labelFax;
    private KryptonTextBox textBoxFax;
    private KryptonLabel labelEmail;
    private KryptonTextBox textBoxEmail;
    private KryptonLabel labelWebsite;
    private KryptonTextBox textBoxWebsite;
    private KryptonButton buttonSave;
    private KryptonButton buttonCancel;
    private ErrorProvider errorProvider;
    private KryptonRichTextBox richTextBoxAddress;

    /// <summary>True when an existing record is edited.</summary>
    private bool isEditing;

    /// <summary>
    /// Used for adding, so a save inserts and never reads the ID box.
    /// </summary>
    public ProductEditForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// SuspendLayout and ResumeLayout wrap the assignments so layout runs once after all boxes are
    /// filled.
    /// </summary>
    public ProductEditForm(CustomerRecord record)
    {
        this.InitializeComponent();
        this.isEditing = true;

        this.SuspendLayout();
        // The ID box is disabled, so this text stays as written and is parsed back into the record
        // when saving an edit.
        this.textBoxId.Text = record.GetId().ToString();
        this.textBoxName.Text = record.GetName();
        this.textBoxContact.Text = record.GetMobile();
        this.richTextBoxAddress.Text = record.GetAddress();
        this.textBoxPhone.Text = record.GetPhone();
        this.textBoxFax.Text = record.GetCountry();
        this.textBoxEmail.Text = record.GetEmail();
        this.textBoxWebsite.Text = record.GetCity();
        this.ResumeLayout();
    }

    /// <summary>
    /// The components container owns kryptonManager and errorProvider, so disposing it releases
    /// both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.kryptonManager = new KryptonManager(this.components);
        this.labelId = new KryptonLabel();
        this.textBoxId = new KryptonTextBox();
        this.labelName = new KryptonLabel();
        this.textBoxName = new KryptonTextBox();
        this.labelContact = new KryptonLabel();
        this.textBoxContact = new KryptonTextBox();
        this.labelAddress = new KryptonLabel();
        this.labelPhone = new KryptonLabel();
        this.textBoxPhone = new KryptonTextBox();
        this.labelFax = new KryptonLabel();
        this.textBoxFax = new KryptonTextBox();
        this.labelEmail = new KryptonLabel();
        this.textBoxEmail = new KryptonTextBox();
        this.labelWebsite = new KryptonLabel();
        this.textBoxWebsite = new KryptonTextBox();
        this.buttonSave = new KryptonButton();
        this.buttonCancel = new KryptonButton();
        this.errorProvider = new ErrorProvider(this.components);
        this.richTextBoxAddress = new KryptonRichTextBox();
        ((ISupportInitialize)this.errorProvider).BeginInit();
        this.SuspendLayout();

        // labelId
        this.labelId.Location = new Point(59, 39);
        this.labelId.Name = ResourceStrings.GetString(1834641471);
        this.labelId.Size = new Size(79, 20);
        this.labelId.TabIndex = 0;
        this.labelId.Values.Text = ResourceStrings.GetString(1834631438);

        // textBoxId
        this.textBoxId.AlwaysActive = false;
        this.textBoxId.Enabled = false;
        this.textBoxId.Location = new Point(144, 39);
        this.textBoxId.Name = ResourceStrings.GetString(1834631416);
        this.textBoxId.Size = new Size(280, 20);
        this.textBoxId.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxId.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxId.StateDisabled.Back.Color1 = Color.White;
        this.textBoxId.TabIndex = 1;
        this.textBoxId.Text = ResourceStrings.GetString(1834644295);
        this.textBoxId.TextAlign = HorizontalAlignment.Right;

        // labelName
        this.labelName.Location = new Point(28, 65);
        this.labelName.Name = ResourceStrings.GetString(1834641410);
        this.labelName.Size = new Size(110, 20);
        this.labelName.TabIndex = 2;
        this.labelName.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.labelName.Values.Text = ResourceStrings.GetString(1834631400);

        // textBoxName
        this.textBoxName.AlwaysActive = false;
        this.textBoxName.Location = new Point(144, 65);
        this.textBoxName.MaxLength = 50;
        this.textBoxName.Name = ResourceStrings.GetString(1834631365);
        this.textBoxName.Size = new Size(280, 20);
        this.textBoxName.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxName.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxName.TabIndex = 3;

        // labelContact
        this.labelContact.Location = new Point(38, 91);
        this.labelContact.Name = ResourceStrings.GetString(1834645487);
        this.labelContact.Size = new Size(100, 20);
        this.labelContact.TabIndex = 4;
        this.labelContact.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.labelContact.Values.Text = ResourceStrings.GetString(1834631357);

        // textBoxContact
        this.textBoxContact.AlwaysActive = false;
        this.textBoxContact.Location = new Point(144, 91);
        this.textBoxContact.MaxLength = 50;
        this.textBoxContact.Name = ResourceStrings.GetString(1834631342);
        this.textBoxContact.Size = new Size(280, 20);
        this.textBoxContact.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxContact.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxContact.TabIndex = 5;

        // labelAddress
        this.labelAddress.Location = new Point(73, 117);
        this.labelAddress.Name = ResourceStrings.GetString(1834645448);
        this.labelAddress.Size = new Size(65, 20);
        this.labelAddress.TabIndex = 6;
        this.labelAddress.Values.ExtraText = ResourceStrings.GetString(1834644299);
        this.labelAddress.Values.Text = ResourceStrings.GetString(1834641647);

        // labelPhone
        this.labelPhone.Location = new Point(93, 235);
        this.labelPhone.Name = ResourceStrings.GetString(1834645419);
        this.labelPhone.Size = new Size(45, 20);
        this.labelPhone.TabIndex = 8;
        this.labelPhone.Values.Text = ResourceStrings.GetString(1834641649);

        // textBoxPhone
        this.textBoxPhone.AlwaysActive = false;
        this.textBoxPhone.Location = new Point(144, 235);
        this.textBoxPhone.MaxLength = 50;
        this.textBoxPhone.Name = ResourceStrings.GetString(1834631301);
        this.textBoxPhone.Size = new Size(280, 20);
        this.textBoxPhone.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxPhone.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxPhone.TabIndex = 9;

        // labelFax
        this.labelFax.Location = new Point(85, 261);
        this.labelFax.Name = ResourceStrings.GetString(1834645372);
        this.labelFax.Size = new Size(53, 20);
        this.labelFax.TabIndex = 10;
        this.labelFax.Values.Text = ResourceStrings.GetString(1834641637);

        // textBoxFax
        this.textBoxFax.AlwaysActive = false;
        this.textBoxFax.Location = new Point(144, 261);
        this.textBoxFax.MaxLength = 50;
        this.textBoxFax.Name = ResourceStrings.GetString(1834631283);
        this.textBoxFax.Size = new Size(280, 20);
        this.textBoxFax.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxFax.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxFax.TabIndex = 11;

        // labelEmail
        this.labelEmail.Location = new Point(98, 287);
        this.labelEmail.Name = ResourceStrings.GetString(1834645325);
        this.labelEmail.Size = new Size(40, 20);
        this.labelEmail.TabIndex = 12;
        this.labelEmail.Values.Text = ResourceStrings.GetString(1834641677);

        // textBoxEmail
        this.textBoxEmail.AlwaysActive = false;
        this.textBoxEmail.Location = new Point(144, 287);
        this.textBoxEmail.MaxLength = 50;
        this.textBoxEmail.Name = ResourceStrings.GetString(1834631279);
        this.textBoxEmail.Size = new Size(280, 20);
        this.textBoxEmail.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxEmail.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxEmail.TabIndex = 13;

        // labelWebsite
        this.labelWebsite.Location = new Point(77, 313);
        this.labelWebsite.Name = ResourceStrings.GetString(1834645305);
        this.labelWebsite.Size = new Size(61, 20);
        this.labelWebsite.TabIndex = 14;
        this.labelWebsite.Values.Text = ResourceStrings.GetString(1834631237);

        // textBoxWebsite
        this.textBoxWebsite.AlwaysActive = false;
        this.textBoxWebsite.Location = new Point(144, 313);
        this.textBoxWebsite.MaxLength = 50;
        this.textBoxWebsite.Name = ResourceStrings.GetString(1834631242);
        this.textBoxWebsite.Size = new Size(280, 20);
        this.textBoxWebsite.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.textBoxWebsite.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.textBoxWebsite.TabIndex = 15;

        // buttonSave
        this.buttonSave.Location = new Point(238, 363);
        this.buttonSave.Name = ResourceStrings.GetString(1834631202);
        this.buttonSave.Size = new Size(90, 25);
        this.buttonSave.TabIndex = 16;
        this.buttonSave.Values.Text = ResourceStrings.GetString(1834645229);
        this.buttonSave.Click += new EventHandler(this.buttonSave_Click);

        // buttonCancel
        this.buttonCancel.Location = new Point(334, 363);
        this.buttonCancel.Name = ResourceStrings.GetString(1834631190);
        this.buttonCancel.Size = new Size(90, 25);
        this.buttonCancel.TabIndex = 17;
        this.buttonCancel.Values.Text = ResourceStrings.GetString(1834645188);
        this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

        // errorProvider
        this.errorProvider.ContainerControl = this;

        // richTextBoxAddress
        this.richTextBoxAddress.AlwaysActive = false;
        this.richTextBoxAddress.Location = new Point(144, 117);
        this.richTextBoxAddress.Name = ResourceStrings.GetString(1834631174);
        this.richTextBoxAddress.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
        this.richTextBoxAddress.Size = new Size(280, 112);
        this.richTextBoxAddress.StateActive.Border.Color1 = Color.FromArgb(241, 209, 77);
        this.richTextBoxAddress.StateActive.Border.DrawBorders = PaletteDrawBorders.All;
        this.richTextBoxAddress.TabIndex = 7;
        this.richTextBoxAddress.Text = string.Empty;

        // form
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(452, 410);
        this.Controls.Add(this.richTextBoxAddress);
        this.Controls.Add(this.buttonCancel);
        this.Controls.Add(this.buttonSave);
        this.Controls.Add(this.textBoxWebsite);
        this.Controls.Add(this.labelWebsite);
        this.Controls.Add(this.textBoxEmail);
        this.Controls.Add(this.labelEmail);
        this.Controls.Add(this.textBoxFax);
        this.Controls.Add(this.labelFax);
        this.Controls.Add(this.textBoxPhone);
        this.Controls.Add(this.labelPhone);
        this.Controls.Add(this.labelAddress);
        this.Controls.Add(this.textBoxContact);
        this.Controls.Add(this.labelContact);
        this.Controls.Add(this.textBoxName);
        this.Controls.Add(this.labelName);
        this.Controls.Add(this.textBoxId);
        this.Controls.Add(this.labelId);
        this.Font = new Font(ResourceStrings.GetString(1834635262), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = ResourceStrings.GetString(1834635219);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1834646361);
        ((ISupportInitialize)this.errorProvider).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        // Setting Cancel before closing lets the caller tell a dismissal from a save.
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Checks name, contact and address in that order and stops at the first that is empty after
    /// trimming. For example, a name of "  " trims to "", marks the name box and saves nothing.
    /// </summary>
    private void buttonSave_Click(object sender, EventArgs e)
    {
        var record = new CustomerRecord();

        // the first three fields are required
        if (string.IsNullOrEmpty(this.textBoxName.Text.Trim()))
        {
            this.errorProvider.SetError(this.textBoxName, ResourceStrings.GetString(1834635212));
            return;
        }

        // Clearing the mark removes an error left by an earlier failed attempt.
        this.errorProvider.SetError(this.textBoxName, string.Empty);
        record.SetName(this.textBoxName.Text.Trim());

        if (string.IsNullOrEmpty(this.textBoxContact.Text.Trim()))
        {
            this.errorProvider.SetError(this.textBoxContact, ResourceStrings.GetString(1834635179));
            return;
        }

        this.errorProvider.SetError(this.textBoxContact, string.Empty);
        record.SetMobile(this.textBoxContact.Text.Trim());

        if (string.IsNullOrEmpty(this.richTextBoxAddress.Text.Trim()))
        {
            this.errorProvider.SetError(this.richTextBoxAddress, ResourceStrings.GetString(1834635126));
            return;
        }

        this.errorProvider.SetError(this.richTextBoxAddress, string.Empty);
        record.SetAddress(this.richTextBoxAddress.Text.Trim());

        record.SetPhone(this.textBoxPhone.Text.Trim());
        record.SetCountry(this.textBoxFax.Text.Trim());
        record.SetEmail(this.textBoxEmail.Text.Trim());
        record.SetCity(this.textBoxWebsite.Text.Trim());

        bool saved = false;
        if (!this.isEditing)
        {
            saved = DatabaseConnection.AddCustomer(record);
        }
        else
        {
            record.SetId(int.Parse(this.textBoxId.Text.Trim()));
            saved = DatabaseConnection.UpdateCustomer(record);
        }

        // On failure the form stays open with no DialogResult set, so the user can retry.
        if (!saved)
        {
            KryptonMessageBox.Show(ResourceStrings.GetString(1834635102), ResourceStrings.GetString(1834641472), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // On a form shown with ShowDialog, setting the result closes it and returns OK to the
        // caller.
        this.DialogResult = DialogResult.OK;
    }
}
