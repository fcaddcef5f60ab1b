using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Window for the report of the sales of each product between two dates.
/// </summary>
public sealed class SalesReportForm : KryptonForm
{
    private IContainer components;
    private KryptonManager kryptonManager;
    private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    private BindingSource salesProductBindingSource;
    private SOLNOTOR.SalesProductDS salesProductDS;
    private SalesProductTableAdapter salesProductTableAdapter;
    private BindingSource companyInfoBindingSource;
    private SOLNOTOR.CompanyInfoDS companyInfoDS;
    private CompanyInfoTableAdapter companyInfoTableAdapter;
    private DateTime startDate;
    private DateTime endDate;

    /// <summary>
    /// Initializes a new instance of the SalesReportForm class.
    /// </summary>
    /// <param name="startDate">The first day of the report.</param>
    /// <param name="endDate">The last day of the report.</param>
    public SalesReportForm(DateTime startDate, DateTime endDate)
    {
        this.InitializeComponent();
        this.startDate = startDate;
        this.endDate = endDate;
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
    /// Creates and lays out the controls and data sources of the window.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
        Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
        this.salesProductBindingSource = new BindingSource(this.components);
        this.salesProductDS = new SOLNOTOR.SalesProductDS();
        this.companyInfoBindingSource = new BindingSource(this.components);
        this.companyInfoDS = new SOLNOTOR.CompanyInfoDS();
        this.kryptonManager = new KryptonManager(this.components);
        this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
        this.salesProductTableAdapter = new SalesProductTableAdapter();
        this.companyInfoTableAdapter = new CompanyInfoTableAdapter();
        ((ISupportInitialize)this.salesProductBindingSource).BeginInit();
        ((ISupportInitialize)this.salesProductDS).BeginInit();
        ((ISupportInitialize)this.companyInfoBindingSource).BeginInit();
        ((ISupportInitialize)this.companyInfoDS).BeginInit();
        this.SuspendLayout();

        // salesProductBindingSource
        this.salesProductBindingSource.DataMember = "SalesProductView";
        this.salesProductBindingSource.DataSource = this.salesProductDS;

        // companyInfoBindingSource
        this.companyInfoBindingSource.DataMember = "CompanyInfo";
        this.companyInfoBindingSource.DataSource = this.companyInfoDS;

        // reportViewer1
        this.reportViewer1.Dock = DockStyle.Fill;
        reportDataSource1.Name = "SalesProductDS_SalesProductView";
        reportDataSource1.Value = this.salesProductBindingSource;
        reportDataSource2.Name = "CompanyInfoDS_CompanyInfo";
        reportDataSource2.Value = this.companyInfoBindingSource;
        this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
        this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
        this.reportViewer1.LocalReport.ReportEmbeddedResource = "SOLNOTOR.SalesReport.rdlc";
        this.reportViewer1.Location = new System.Drawing.Point(0, 0);
        this.reportViewer1.Name = "reportViewer1";
        this.reportViewer1.Size = new System.Drawing.Size(794, 576);
        this.reportViewer1.TabIndex = 0;

        // table adapters
        this.salesProductTableAdapter.SetClearBeforeFill(true);
        this.companyInfoTableAdapter.SetClearBeforeFill(true);

        // SalesReportForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(794, 576);
        this.Controls.Add(this.reportViewer1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = "SalesReportForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Sales by product";
        this.FormClosing += new FormClosingEventHandler(this.SalesReportForm_FormClosing);
        this.Load += new EventHandler(this.SalesReportForm_Load);
        ((ISupportInitialize)this.salesProductBindingSource).EndInit();
        ((ISupportInitialize)this.salesProductDS).EndInit();
        ((ISupportInitialize)this.companyInfoBindingSource).EndInit();
        ((ISupportInitialize)this.companyInfoDS).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Releases resources used by the report viewer.
    /// </summary>
    /// <param name="sender">Form closing event.</param>
    /// <param name="e">Closing event argument.</param>
    private void SalesReportForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
    }

    /// <summary>
    /// Fills the company info and the products' totals, and shows the report.
    /// </summary>
    /// <param name="sender">Report window.</param>
    /// <param name="e">Load event argument.</param>
    private void SalesReportForm_Load(object sender, EventArgs e)
    {
        this.companyInfoTableAdapter.FillData(this.companyInfoDS.GetCompanyInfoTable());
        this.salesProductTableAdapter.FillSalesProduct(this.salesProductDS.GetSalesProductTable(), this.startDate, this.endDate);
        this.reportViewer1.RefreshReport();
    }
}
