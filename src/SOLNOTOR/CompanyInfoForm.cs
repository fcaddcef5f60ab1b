/*
 * Loads the company info row into a data set when the window opens, binds its columns two-way to
 * four text boxes and writes edits back on Save. Cancel closes the window without saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Window that shows and saves the company info that the reports print.
/// </summary>
public sealed class CompanyInfoForm : KryptonForm
{
    private IContainer components;
    private KryptonManager kryptonManager;
    private BindingSource companyInfoBindingSource;
    private SOLNOTOR.CompanyInfoDS companyInfoDS;
    private CompanyInfoTableAdapter companyInfoTableAdapter;
    private KryptonLabel kryptonLabel1;
    private KryptonTextBox companyName;
    private KryptonLabel kryptonLabel2;
    private KryptonTextBox address;
    private KryptonLabel kryptonLabel3;
    private KryptonTextBox phone;
    private KryptonLabel kryptonLabel4;
    private KryptonTextBox email;
    private KryptonButton okay;
    private KryptonButton cancel;

    /// <summary>
    /// Initializes a new instance of the CompanyInfoForm class.
    /// </summary>
    public CompanyInfoForm()
    {
        this.InitializeComponent();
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
            // Disposes the Krypton manager and the binding source, which were created with this
            // container.
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and data source of the window.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.kryptonManager = new KryptonManager(this.components);
        this.companyInfoBindingSource = new BindingSource(this.components);
        this.companyInfoDS = new SOLNOTOR.CompanyInfoDS();
        this.companyInfoTableAdapter = new CompanyInfoTableAdapter();
        this.kryptonLabel1 = new KryptonLabel();
        this.companyName = new KryptonTextBox();
        this.kryptonLabel2 = new KryptonLabel();
        this.address = new KryptonTextBox();
        this.kryptonLabel3 = new KryptonLabel();
        this.phone = new KryptonTextBox();
        this.kryptonLabel4 = new KryptonLabel();
        this.email = new KryptonTextBox();
        this.okay = new KryptonButton();
        this.cancel = new KryptonButton();
        ((ISupportInitialize)this.companyInfoBindingSource).BeginInit();
        ((ISupportInitialize)this.companyInfoDS).BeginInit();
        this.SuspendLayout();

        // companyInfoBindingSource
        this.companyInfoBindingSource.DataMember = "CompanyInfo";
        this.companyInfoBindingSource.DataSource = this.companyInfoDS;

        // companyInfoTableAdapter
        this.companyInfoTableAdapter.SetClearBeforeFill(true);

        // kryptonLabel1
        this.kryptonLabel1.Location = new System.Drawing.Point(20, 24);
        this.kryptonLabel1.Name = "kryptonLabel1";
        this.kryptonLabel1.Size = new System.Drawing.Size(100, 20);
        this.kryptonLabel1.TabIndex = 0;
        this.kryptonLabel1.Values.Text = "Company name";

        // companyName
        this.companyName.DataBindings.Add(new Binding("Text", this.companyInfoBindingSource, "CompanyName", true, DataSourceUpdateMode.OnPropertyChanged));
        this.companyName.Location = new System.Drawing.Point(126, 24);
        this.companyName.MaxLength = 100;
        this.companyName.Name = "companyName";
        this.companyName.Size = new System.Drawing.Size(280, 20);
        this.companyName.TabIndex = 1;

        // kryptonLabel2
        this.kryptonLabel2.Location = new System.Drawing.Point(20, 50);
        this.kryptonLabel2.Name = "kryptonLabel2";
        this.kryptonLabel2.Size = new System.Drawing.Size(100, 20);
        this.kryptonLabel2.TabIndex = 2;
        this.kryptonLabel2.Values.Text = "Address";

        // address
        this.address.DataBindings.Add(new Binding("Text", this.companyInfoBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged));
        this.address.Location = new System.Drawing.Point(126, 50);
        this.address.MaxLength = 255;
        this.address.Name = "address";
        this.address.Size = new System.Drawing.Size(280, 20);
        this.address.TabIndex = 3;

        // kryptonLabel3
        this.kryptonLabel3.Location = new System.Drawing.Point(20, 76);
        this.kryptonLabel3.Name = "kryptonLabel3";
        this.kryptonLabel3.Size = new System.Drawing.Size(100, 20);
        this.kryptonLabel3.TabIndex = 4;
        this.kryptonLabel3.Values.Text = "Phone";

        // phone
        this.phone.DataBindings.Add(new Binding("Text", this.companyInfoBindingSource, "Phone", true, DataSourceUpdateMode.OnPropertyChanged));
        this.phone.Location = new System.Drawing.Point(126, 76);
        this.phone.MaxLength = 50;
        this.phone.Name = "phone";
        this.phone.Size = new System.Drawing.Size(280, 20);
        this.phone.TabIndex = 5;

        // kryptonLabel4
        this.kryptonLabel4.Location = new System.Drawing.Point(20, 102);
        this.kryptonLabel4.Name = "kryptonLabel4";
        this.kryptonLabel4.Size = new System.Drawing.Size(100, 20);
        this.kryptonLabel4.TabIndex = 6;
        this.kryptonLabel4.Values.Text = "Email";

        // email
        this.email.DataBindings.Add(new Binding("Text", this.companyInfoBindingSource, "Email", true, DataSourceUpdateMode.OnPropertyChanged));
        this.email.Location = new System.Drawing.Point(126, 102);
        this.email.MaxLength = 50;
        this.email.Name = "email";
        this.email.Size = new System.Drawing.Size(280, 20);
        this.email.TabIndex = 7;

        // okay
        this.okay.Location = new System.Drawing.Point(220, 144);
        this.okay.Name = "okay";
        this.okay.Size = new System.Drawing.Size(90, 25);
        this.okay.TabIndex = 8;
        this.okay.Values.Text = "Save";
        this.okay.Click += new EventHandler(this.Okay_Click);

        // cancel
        this.cancel.DialogResult = DialogResult.Cancel;
        this.cancel.Location = new System.Drawing.Point(316, 144);
        this.cancel.Name = "cancel";
        this.cancel.Size = new System.Drawing.Size(90, 25);
        this.cancel.TabIndex = 9;
        this.cancel.Values.Text = "Cancel";

        // CompanyInfoForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.CancelButton = this.cancel;
        this.ClientSize = new System.Drawing.Size(430, 190);
        this.Controls.Add(this.cancel);
        this.Controls.Add(this.okay);
        this.Controls.Add(this.email);
        this.Controls.Add(this.kryptonLabel4);
        this.Controls.Add(this.phone);
        this.Controls.Add(this.kryptonLabel3);
        this.Controls.Add(this.address);
        this.Controls.Add(this.kryptonLabel2);
        this.Controls.Add(this.companyName);
        this.Controls.Add(this.kryptonLabel1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = "CompanyInfoForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Company info";
        this.Load += new EventHandler(this.CompanyInfoForm_Load);
        ((ISupportInitialize)this.companyInfoBindingSource).EndInit();
        ((ISupportInitialize)this.companyInfoDS).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Reads the company info.
    /// </summary>
    /// <param name="sender">Company info window.</param>
    /// <param name="e">Load event argument.</param>
    private void CompanyInfoForm_Load(object sender, EventArgs e)
    {
        // The table is emptied before it is filled, because SetClearBeforeFill(true) was set in
        // InitializeComponent.
        this.companyInfoTableAdapter.FillData(this.companyInfoDS.GetCompanyInfoTable());
    }

    /// <summary>
    /// Saves the company info and closes the window.
    /// </summary>
    /// <param name="sender">Save button.</param>
    /// <param name="e">Click arguments.</param>
    private void Okay_Click(object sender, EventArgs e)
    {
        // Commits the current row's open edit so the row shows as modified. Without it, Update
        // would not see the typed values.
        this.companyInfoBindingSource.EndEdit();
        // Writes each modified row back, matched by CompanyID.
        this.companyInfoTableAdapter.Update(this.companyInfoDS.GetCompanyInfoTable());
        // Closes a modal window with OK. If Update throws, this line is not reached and the window
        // stays open.
        this.DialogResult = DialogResult.OK;
    }
}
