/*
 * Shows a local report for one selected sale, built from four typed datasets. InitializeComponent
 * links each dataset through a BindingSource to a named report data source and sets every table
 * adapter to clear its table before filling. On Load the adapters fill company info, then the
 * sale, its customer and its order lines using values from the selected SalesSummary, and only
 * then is the report rendered.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Window for report viewer.
/// </summary>
public sealed class ReportForm : KryptonForm
{
    private IContainer components;
    private KryptonManager kryptonManager;
    private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    private BindingSource orderDetailsBindingSource;
    private SOLNOTOR.OrderDetailsDS orderDetailsDS;
    private OrderDetailsTableAdapter orderDetailsTableAdapter;
    private BindingSource customersBindingSource;
    private SOLNOTOR.CustomersDS customersDS;
    private CustomersTableAdapter2 customerTableAdapter;
    private BindingSource ordersBindingSource;
    private SOLNOTOR.OrdersDS ordersDS;
    private LookupTableAdapter ordersTableAdapter;
    private BindingSource companyInfoBindingSource;
    private SOLNOTOR.CompanyInfoDS companyInfoDS;
    private CompanyInfoTableAdapter companyInfoTableAdapter;
    /// <summary>
    /// Read only in ReportForm_Load, so the form must be built with the SalesSummary constructor
    /// for Load to get its sale and customer values.
    /// </summary>
    private SalesSummary selectedOrder;

    /// <summary>
    /// Initializes a new instance of the ReportForm class.
    /// </summary>
    public ReportForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the ReportForm class.
    /// </summary>
    public ReportForm(SalesSummary selectedOrder)
    {
        this.InitializeComponent();
        this.selectedOrder = selectedOrder;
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
        Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
        Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
        this.orderDetailsBindingSource = new BindingSource(this.components);
        this.orderDetailsDS = new SOLNOTOR.OrderDetailsDS();
        this.customersBindingSource = new BindingSource(this.components);
        this.customersDS = new SOLNOTOR.CustomersDS();
        this.ordersBindingSource = new BindingSource(this.components);
        this.ordersDS = new SOLNOTOR.OrdersDS();
        this.companyInfoBindingSource = new BindingSource(this.components);
        this.companyInfoDS = new SOLNOTOR.CompanyInfoDS();
        this.kryptonManager = new KryptonManager(this.components);
        this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
        this.orderDetailsTableAdapter = new OrderDetailsTableAdapter();
        this.customerTableAdapter = new CustomersTableAdapter2();
        this.ordersTableAdapter = new LookupTableAdapter();
        this.companyInfoTableAdapter = new CompanyInfoTableAdapter();
        ((ISupportInitialize)this.orderDetailsBindingSource).BeginInit();
        ((ISupportInitialize)this.orderDetailsDS).BeginInit();
        ((ISupportInitialize)this.customersBindingSource).BeginInit();
        ((ISupportInitialize)this.customersDS).BeginInit();
        ((ISupportInitialize)this.ordersBindingSource).BeginInit();
        ((ISupportInitialize)this.ordersDS).BeginInit();
        ((ISupportInitialize)this.companyInfoBindingSource).BeginInit();
        ((ISupportInitialize)this.companyInfoDS).BeginInit();
        this.SuspendLayout();

        // orderDetailsBindingSource
        this.orderDetailsBindingSource.DataMember = ResourceStrings.GetString(1834643935);
        this.orderDetailsBindingSource.DataSource = this.orderDetailsDS;

        // orderDetailsDS
        this.orderDetailsDS.DataSetName = ResourceStrings.GetString(1834643912);
        this.orderDetailsDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        // customersBindingSource
        this.customersBindingSource.DataMember = ResourceStrings.GetString(1834643879);
        this.customersBindingSource.DataSource = this.customersDS;

        // customersDS
        this.customersDS.DataSetName = ResourceStrings.GetString(1834643863);
        this.customersDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        // ordersBindingSource
        this.ordersBindingSource.DataMember = ResourceStrings.GetString(1834641393);
        this.ordersBindingSource.DataSource = this.ordersDS;

        // ordersDS
        this.ordersDS.DataSetName = ResourceStrings.GetString(1834640437);
        this.ordersDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        // companyInfoBindingSource
        this.companyInfoBindingSource.DataMember = ResourceStrings.GetString(1834643841);
        this.companyInfoBindingSource.DataSource = this.companyInfoDS;

        // companyInfoDS
        this.companyInfoDS.DataSetName = ResourceStrings.GetString(1834643827);
        this.companyInfoDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        // reportViewer1
        this.reportViewer1.Dock = DockStyle.Fill;
        reportDataSource1.Name = ResourceStrings.GetString(1834643823);
        reportDataSource1.Value = this.orderDetailsBindingSource;
        reportDataSource2.Name = ResourceStrings.GetString(1834643777);
        reportDataSource2.Value = this.customersBindingSource;
        reportDataSource3.Name = ResourceStrings.GetString(1834643775);
        reportDataSource3.Value = this.ordersBindingSource;
        reportDataSource4.Name = ResourceStrings.GetString(1834643752);
        reportDataSource4.Value = this.companyInfoBindingSource;
        this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
        this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
        this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
        this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
        this.reportViewer1.LocalReport.ReportEmbeddedResource = ResourceStrings.GetString(1834643715);
        this.reportViewer1.Location = new System.Drawing.Point(0, 0);
        this.reportViewer1.Name = ResourceStrings.GetString(1834643707);
        this.reportViewer1.Size = new System.Drawing.Size(794, 576);
        this.reportViewer1.TabIndex = 0;

        // table adapters
        this.orderDetailsTableAdapter.SetClearBeforeFill(true);
        this.customerTableAdapter.SetClearBeforeFill(true);
        this.ordersTableAdapter.SetClearBeforeFill(true);
        this.companyInfoTableAdapter.SetClearBeforeFill(true);

        // ReportForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(794, 576);
        this.Controls.Add(this.reportViewer1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = ResourceStrings.GetString(1834643668);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1834643654);
        this.FormClosing += new FormClosingEventHandler(this.ReportForm_FormClosing);
        this.Load += new EventHandler(this.ReportForm_Load);
        ((ISupportInitialize)this.orderDetailsBindingSource).EndInit();
        ((ISupportInitialize)this.orderDetailsDS).EndInit();
        ((ISupportInitialize)this.customersBindingSource).EndInit();
        ((ISupportInitialize)this.customersDS).EndInit();
        ((ISupportInitialize)this.ordersBindingSource).EndInit();
        ((ISupportInitialize)this.ordersDS).EndInit();
        ((ISupportInitialize)this.companyInfoBindingSource).EndInit();
        ((ISupportInitialize)this.companyInfoDS).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Releases resources used by the report viewer.
    /// </summary>
    /// <param name="sender">Form closing event.</param>
    /// <param name="e">Closing event argument.</param>
    private void ReportForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // Releases the report's sandbox app domain; any exception is swallowed so that closing
            // the form still goes ahead.
            this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// This method will refresh the report.
    /// </summary>
    /// <param name="sender">Report window.</param>
    /// <param name="e">Load event argument.</param>
    private void ReportForm_Load(object sender, EventArgs e)
    {
        // Company info is loaded without a filter, whereas the tables below are filtered by the
        // selected sale.
        this.companyInfoTableAdapter.FillData(this.companyInfoDS.GetCompanyInfoTable());

        // Orders and order details are both filtered by the same ThamSoAp value, so they describe
        // the same sale.
        this.ordersTableAdapter.FillBySaleId(this.ordersDS.GetOrdersTable(), this.selectedOrder.ThamSoAp());
        this.customerTableAdapter.FillById(this.customersDS.GetCustomersTable(), this.selectedOrder.CustomerId);
        this.orderDetailsTableAdapter.FillOrderDetails(this.orderDetailsDS.GetOrderDetailsTable(), this.selectedOrder.ThamSoAp());
        // Refreshing after every fill has completed makes the report render with all four data
        // sources loaded.
        this.reportViewer1.RefreshReport();
    }
}
