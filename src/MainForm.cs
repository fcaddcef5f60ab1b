/*
 * Runs the main window of a sales and stock program with five tabs: a homepage with recent sales
 * and a sales chart, products, customers, sales, and sales totals per product between two dates.
 * Each grid and the chart is bound through a BindingSource to a typed DataSet table. The table
 * adapters refill those tables on load, on tab change, when search text changes, and after an
 * editor dialog closes with OK. Edit and view actions copy the selected row into a record object
 * and pass it to a modal editor. Deletes ask the user to confirm, go through DatabaseConnection,
 * and then reload the grid.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using SOLNOTOR;

public sealed class MainForm  : ComponentFactory.Krypton.Toolkit.KryptonForm {
    private System.ComponentModel.IContainer components;
    private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView1;
    private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox2;
    private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
    private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    private SOLNOTOR.SalesByDateDS salesByDateDS1;
    private System.Windows.Forms.BindingSource bindingSource1;
    /// <summary>
    /// Fills the SalesByDate table that feeds chart1 through bindingSource1.
    /// </summary>
    private AuxiliaryTableAdapter salesByDateTableAdapter;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView2;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klProductDelete;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klProductEdit;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klProductAdd;
    private SOLNOTOR.ProductsDS productsDS1;
    private System.Windows.Forms.BindingSource bindingSource5;
    private ProductsTableAdapter productsTableAdapter;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny2;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klCustomerDelete;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klCustomerEdit;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klCustomerAdd;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView3;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
    private SOLNOTOR.CustomersDS customersDS1;
    private System.Windows.Forms.BindingSource bindingSource6;
    /// <summary>
    /// Fills the customers table behind dataGridView3, either all rows through FillAll or a name
    /// pattern through FillByName.
    /// </summary>
    private CustomersTableAdapter2 customersTableAdapter;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klSaleAdd;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView4;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klOrdersReload;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klViewAll;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klViewGroup;
    private SOLNOTOR.OrdersDS ordersDS1;
    /// <summary>
    /// Shared by dataGridView1 on the homepage and dataGridView4 on the Sales tab, so any refill of
    /// the orders table updates both grids at once.
    /// </summary>
    private System.Windows.Forms.BindingSource bindingSource2;
    /// <summary>
    /// Fills the orders table either with a full query through FillByQuery or with a single sale
    /// through FillBySaleId.
    /// </summary>
    private LookupTableAdapter salesTableAdapter;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn1;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn2;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn3;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn4;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klSaleView;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klNewSale;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klNewCustomer;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klNewProduct;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klSales;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klCustomers;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klProducts;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klReports;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klHelp;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klCompanyInfo;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox4;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny4;
    private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel klVendorSite;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
    private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker2;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView5;
    private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker1;
    private SOLNOTOR.SalesProductDS salesProductDS1;
    private System.Windows.Forms.BindingSource bindingSource7;
    /// <summary>
    /// Fills the SalesProduct table behind dataGridView5 for a start and end date.
    /// </summary>
    private SalesProductTableAdapter salesProductTableAdapter;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;

    public MainForm() {
        InitializeComponent();
    }

    /// <summary>
    /// Releases the components container, which owns the manager, the binding sources and anything
    /// else created with it, then lets the base form dispose its controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates and wires every control. The chart plots SaleDate on X against SalePrice on Y as a
    /// line, and every grid has AutoGenerateColumns off, so only the listed columns appear. Column
    /// Name values such as "ProductID" or "SaleID" are the keys the handlers below use with
    /// row.Cells[...], so renaming a column breaks those lookups. Each table adapter is set up with
    /// SetClearBeforeFill(true).
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
      this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.salesByDateDS1 = new SOLNOTOR.SalesByDateDS();
      this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
      this.dataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
      this.ordersDS1 = new SOLNOTOR.OrdersDS();
      this.kryptonGroupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
      this.klVendorSite = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klCompanyInfo = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klReports = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klHelp = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klNewSale = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klNewCustomer = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klNewProduct = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klSales = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klCustomers = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klProducts = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
      this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.dataGridView2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
      this.kryptonDataGridViewTextBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
      this.kryptonDataGridViewTextBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
      this.kryptonDataGridViewTextBoxColumn3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
      this.kryptonDataGridViewTextBoxColumn4 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
      this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
      this.productsDS1 = new SOLNOTOR.ProductsDS();
      this.klProductDelete = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klProductEdit = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klProductAdd = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
      this.dataGridView3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
      this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bindingSource6 = new System.Windows.Forms.BindingSource(this.components);
      this.customersDS1 = new SOLNOTOR.CustomersDS();
      this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.buttonSpecAny2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
      this.klCustomerDelete = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klCustomerEdit = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klCustomerAdd = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
      this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonTextBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.buttonSpecAny4 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
      this.klSaleView = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.dataGridView4 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
      this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.klOrdersReload = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klViewAll = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klViewGroup = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.klSaleAdd = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
      this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonDateTimePicker2 = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
      this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.dataGridView5 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
      this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bindingSource7 = new System.Windows.Forms.BindingSource(this.components);
      this.salesProductDS1 = new SOLNOTOR.SalesProductDS();
      this.kryptonDateTimePicker1 = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
      this.salesByDateTableAdapter = new AuxiliaryTableAdapter();
      this.productsTableAdapter = new ProductsTableAdapter();
      this.customersTableAdapter = new CustomersTableAdapter2();
      this.salesTableAdapter = new LookupTableAdapter();
      this.salesProductTableAdapter = new SalesProductTableAdapter();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
      this.xtraTabControl1.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.salesByDateDS1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
      this.kryptonGroupBox1.Panel.SuspendLayout();
      this.kryptonGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ordersDS1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
      this.kryptonGroupBox2.Panel.SuspendLayout();
      this.kryptonGroupBox2.SuspendLayout();
      this.xtraTabPage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.productsDS1)).BeginInit();
      this.xtraTabPage3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.customersDS1)).BeginInit();
      this.xtraTabPage4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
      this.xtraTabPage5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.salesProductDS1)).BeginInit();
      this.SuspendLayout();
      // 
      // xtraTabControl1
      // 
      this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
      this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
      this.xtraTabControl1.Name = "xtraTabControl1";
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
      this.xtraTabControl1.Size = new System.Drawing.Size(890, 668);
      this.xtraTabControl1.TabIndex = 2;
      this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
      this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.chart1);
      this.xtraTabPage1.Controls.Add(this.kryptonGroupBox1);
      this.xtraTabPage1.Controls.Add(this.kryptonGroupBox2);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new System.Drawing.Size(884, 642);
      this.xtraTabPage1.Text = "Homepage";
      // 
      // chart1
      // 
      chartArea1.Name = "ChartArea1";
      this.chart1.ChartAreas.Add(chartArea1);
      this.chart1.DataSource = this.bindingSource1;
      this.chart1.Location = new System.Drawing.Point(11, 403);
      this.chart1.Name = "chart1";
      series1.ChartArea = "ChartArea1";
      series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series1.Name = "Series1";
      series1.XValueMember = "SaleDate";
      series1.YValueMembers = "SalePrice";
      this.chart1.Series.Add(series1);
      this.chart1.Size = new System.Drawing.Size(866, 232);
      this.chart1.TabIndex = 3;
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataMember = "SalesByDateSP";
      this.bindingSource1.DataSource = this.salesByDateDS1;
      // 
      // salesByDateDS1
      // 
      this.salesByDateDS1.DataSetName = "SalesByDateDS";
      this.salesByDateDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // kryptonGroupBox1
      // 
      this.kryptonGroupBox1.Location = new System.Drawing.Point(11, 3);
      this.kryptonGroupBox1.Name = "kryptonGroupBox1";
      // 
      // kryptonGroupBox1.Panel
      // 
      this.kryptonGroupBox1.Panel.Controls.Add(this.dataGridView1);
      this.kryptonGroupBox1.Size = new System.Drawing.Size(687, 360);
      this.kryptonGroupBox1.TabIndex = 2;
      this.kryptonGroupBox1.Text = "Last Sales";
      this.kryptonGroupBox1.Values.Heading = "Last Sales";
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AutoGenerateColumns = false;
      this.dataGridView1.ColumnHeadersHeight = 25;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
      this.dataGridView1.DataSource = this.bindingSource2;
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 0);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView1.Size = new System.Drawing.Size(683, 336);
      this.dataGridView1.TabIndex = 0;
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.DataPropertyName = "SaleID";
      this.dataGridViewTextBoxColumn1.HeaderText = "S. ID";
      this.dataGridViewTextBoxColumn1.Name = "SaleID";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.DataPropertyName = "SaleDate";
      this.dataGridViewTextBoxColumn2.HeaderText = "Date";
      this.dataGridViewTextBoxColumn2.Name = "SaleDate";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn3
      // 
      this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dataGridViewTextBoxColumn3.DataPropertyName = "ProductTitle";
      this.dataGridViewTextBoxColumn3.HeaderText = "ProductTitle";
      this.dataGridViewTextBoxColumn3.Name = "ProductTitle";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // dataGridViewTextBoxColumn4
      // 
      this.dataGridViewTextBoxColumn4.DataPropertyName = "SalePrice";
      this.dataGridViewTextBoxColumn4.HeaderText = "Price";
      this.dataGridViewTextBoxColumn4.Name = "SalePrice";
      this.dataGridViewTextBoxColumn4.ReadOnly = true;
      // 
      // bindingSource2
      // 
      this.bindingSource2.DataMember = "SalesView";
      this.bindingSource2.DataSource = this.ordersDS1;
      // 
      // ordersDS1
      // 
      this.ordersDS1.DataSetName = "OrdersDS";
      this.ordersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // kryptonGroupBox2
      // 
      this.kryptonGroupBox2.Location = new System.Drawing.Point(704, 3);
      this.kryptonGroupBox2.Name = "kryptonGroupBox2";
      // 
      // kryptonGroupBox2.Panel
      // 
      this.kryptonGroupBox2.Panel.Controls.Add(this.klVendorSite);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klCompanyInfo);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klReports);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klHelp);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klNewSale);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klNewCustomer);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klNewProduct);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klSales);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klCustomers);
      this.kryptonGroupBox2.Panel.Controls.Add(this.klProducts);
      this.kryptonGroupBox2.Size = new System.Drawing.Size(173, 360);
      this.kryptonGroupBox2.TabIndex = 1;
      this.kryptonGroupBox2.Text = "Shortcuts";
      this.kryptonGroupBox2.Values.Heading = "Shortcuts";
      // 
      // klVendorSite
      // 
      this.klVendorSite.Location = new System.Drawing.Point(17, 306);
      this.klVendorSite.Name = "klVendorSite";
      this.klVendorSite.Size = new System.Drawing.Size(45, 20);
      this.klVendorSite.TabIndex = 9;
      this.klVendorSite.Values.Text = "last 90";
      this.klVendorSite.LinkClicked += new System.EventHandler(this.klVendorSite_LinkClicked);
      // 
      // klCompanyInfo
      // 
      this.klCompanyInfo.Location = new System.Drawing.Point(17, 13);
      this.klCompanyInfo.Name = "klCompanyInfo";
      this.klCompanyInfo.Size = new System.Drawing.Size(122, 20);
      this.klCompanyInfo.TabIndex = 8;
      this.klCompanyInfo.Values.Text = "Last 30 days";
      this.klCompanyInfo.LinkClicked += new System.EventHandler(this.klCompanyInfo_LinkClicked);
      // 
      // klReports
      // 
      this.klReports.Location = new System.Drawing.Point(17, 280);
      this.klReports.Name = "klReports";
      this.klReports.Size = new System.Drawing.Size(44, 20);
      this.klReports.TabIndex = 7;
      this.klReports.Values.Text = "last 7";
      this.klReports.LinkClicked += new System.EventHandler(this.klReports_LinkClicked);
      // 
      // klHelp
      // 
      this.klHelp.Location = new System.Drawing.Point(17, 254);
      this.klHelp.Name = "klHelp";
      this.klHelp.Size = new System.Drawing.Size(36, 20);
      this.klHelp.TabIndex = 6;
      this.klHelp.Values.Text = "last 365";
      this.klHelp.LinkClicked += new System.EventHandler(this.klHelp_LinkClicked);
      // 
      // klNewSale
      // 
      this.klNewSale.Location = new System.Drawing.Point(17, 210);
      this.klNewSale.Name = "klNewSale";
      this.klNewSale.Size = new System.Drawing.Size(126, 20);
      this.klNewSale.TabIndex = 5;
      this.klNewSale.Values.Text = "Sales for today";
      this.klNewSale.LinkClicked += new System.EventHandler(this.klNewSale_LinkClicked);
      // 
      // klNewCustomer
      // 
      this.klNewCustomer.Location = new System.Drawing.Point(17, 184);
      this.klNewCustomer.Name = "klNewCustomer";
      this.klNewCustomer.Size = new System.Drawing.Size(91, 20);
      this.klNewCustomer.TabIndex = 4;
      this.klNewCustomer.Values.Text = "Add a new customer";
      this.klNewCustomer.LinkClicked += new System.EventHandler(this.klNewCustomer_LinkClicked);
      // 
      // klNewProduct
      // 
      this.klNewProduct.Location = new System.Drawing.Point(17, 158);
      this.klNewProduct.Name = "klNewProduct";
      this.klNewProduct.Size = new System.Drawing.Size(81, 20);
      this.klNewProduct.TabIndex = 3;
      this.klNewProduct.Values.Text = "This month";
      this.klNewProduct.LinkClicked += new System.EventHandler(this.klNewProduct_LinkClicked);
      // 
      // klSales
      // 
      this.klSales.Location = new System.Drawing.Point(17, 108);
      this.klSales.Name = "klSales";
      this.klSales.Size = new System.Drawing.Size(133, 20);
      this.klSales.TabIndex = 2;
      this.klSales.Values.Text = "Sales for this year";
      this.klSales.LinkClicked += new System.EventHandler(this.klSales_LinkClicked);
      // 
      // klCustomers
      // 
      this.klCustomers.Location = new System.Drawing.Point(17, 82);
      this.klCustomers.Name = "klCustomers";
      this.klCustomers.Size = new System.Drawing.Size(98, 20);
      this.klCustomers.TabIndex = 1;
      this.klCustomers.Values.Text = "View all sales";
      this.klCustomers.LinkClicked += new System.EventHandler(this.klCustomers_LinkClicked);
      // 
      // klProducts
      // 
      this.klProducts.Location = new System.Drawing.Point(17, 56);
      this.klProducts.Name = "klProducts";
      this.klProducts.Size = new System.Drawing.Size(88, 20);
      this.klProducts.TabIndex = 0;
      this.klProducts.Values.Text = "My sales page";
      this.klProducts.LinkClicked += new System.EventHandler(this.klProducts_LinkClicked);
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.kryptonTextBox1);
      this.xtraTabPage2.Controls.Add(this.kryptonLabel1);
      this.xtraTabPage2.Controls.Add(this.dataGridView2);
      this.xtraTabPage2.Controls.Add(this.klProductDelete);
      this.xtraTabPage2.Controls.Add(this.klProductEdit);
      this.xtraTabPage2.Controls.Add(this.klProductAdd);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new System.Drawing.Size(884, 642);
      this.xtraTabPage2.Text = "Products";
      // 
      // kryptonTextBox1
      // 
      this.kryptonTextBox1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny1});
      this.kryptonTextBox1.Location = new System.Drawing.Point(620, 29);
      this.kryptonTextBox1.Name = "kryptonTextBox1";
      this.kryptonTextBox1.Size = new System.Drawing.Size(257, 24);
      this.kryptonTextBox1.TabIndex = 5;
      this.kryptonTextBox1.TextChanged += new System.EventHandler(this.kryptonTextBox1_TextChanged);
      // 
      // buttonSpecAny1
      // 
      this.buttonSpecAny1.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.NavigatorStack;
      this.buttonSpecAny1.Text = "X";
      this.buttonSpecAny1.UniqueName = "85658BC801FE437AA0D38D934F346EEA";
      this.buttonSpecAny1.Click += new System.EventHandler(this.buttonSpecAny1_Click);
      // 
      // kryptonLabel1
      // 
      this.kryptonLabel1.Location = new System.Drawing.Point(620, 3);
      this.kryptonLabel1.Name = "kryptonLabel1";
      this.kryptonLabel1.Size = new System.Drawing.Size(229, 20);
      this.kryptonLabel1.TabIndex = 4;
      this.kryptonLabel1.Values.ExtraText = "B";
      this.kryptonLabel1.Values.Text = "Quick Search Product ";
      // 
      // dataGridView2
      // 
      this.dataGridView2.AllowUserToAddRows = false;
      this.dataGridView2.AllowUserToDeleteRows = false;
      this.dataGridView2.AutoGenerateColumns = false;
      this.dataGridView2.ColumnHeadersHeight = 25;
      this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kryptonDataGridViewTextBoxColumn1,
            this.kryptonDataGridViewTextBoxColumn2,
            this.kryptonDataGridViewTextBoxColumn3,
            this.kryptonDataGridViewTextBoxColumn4});
      this.dataGridView2.DataSource = this.bindingSource5;
      this.dataGridView2.Location = new System.Drawing.Point(11, 59);
      this.dataGridView2.MultiSelect = false;
      this.dataGridView2.Name = "dataGridView2";
      this.dataGridView2.ReadOnly = true;
      this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView2.Size = new System.Drawing.Size(866, 576);
      this.dataGridView2.TabIndex = 3;
      // 
      // kryptonDataGridViewTextBoxColumn1
      // 
      this.kryptonDataGridViewTextBoxColumn1.DataPropertyName = "ProductID";
      this.kryptonDataGridViewTextBoxColumn1.HeaderText = "S. ID";
      this.kryptonDataGridViewTextBoxColumn1.MinimumWidth = 100;
      this.kryptonDataGridViewTextBoxColumn1.Name = "ProductID";
      this.kryptonDataGridViewTextBoxColumn1.ReadOnly = true;
      this.kryptonDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.kryptonDataGridViewTextBoxColumn1.Width = 100;
      // 
      // kryptonDataGridViewTextBoxColumn2
      // 
      this.kryptonDataGridViewTextBoxColumn2.DataPropertyName = "CategoryTitle";
      this.kryptonDataGridViewTextBoxColumn2.HeaderText = "Category Title";
      this.kryptonDataGridViewTextBoxColumn2.MinimumWidth = 100;
      this.kryptonDataGridViewTextBoxColumn2.Name = "CategoryTitle";
      this.kryptonDataGridViewTextBoxColumn2.ReadOnly = true;
      this.kryptonDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.kryptonDataGridViewTextBoxColumn2.Width = 109;
      // 
      // kryptonDataGridViewTextBoxColumn3
      // 
      this.kryptonDataGridViewTextBoxColumn3.DataPropertyName = "Title";
      this.kryptonDataGridViewTextBoxColumn3.HeaderText = "Product Title";
      this.kryptonDataGridViewTextBoxColumn3.MinimumWidth = 460;
      this.kryptonDataGridViewTextBoxColumn3.Name = "Title";
      this.kryptonDataGridViewTextBoxColumn3.ReadOnly = true;
      this.kryptonDataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.kryptonDataGridViewTextBoxColumn3.Width = 460;
      // 
      // kryptonDataGridViewTextBoxColumn4
      // 
      this.kryptonDataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.kryptonDataGridViewTextBoxColumn4.DataPropertyName = "Unit";
      dataGridViewCellStyle1.NullValue = "PCS";
      this.kryptonDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle1;
      this.kryptonDataGridViewTextBoxColumn4.HeaderText = "Unit";
      this.kryptonDataGridViewTextBoxColumn4.MinimumWidth = 150;
      this.kryptonDataGridViewTextBoxColumn4.Name = "Unit";
      this.kryptonDataGridViewTextBoxColumn4.ReadOnly = true;
      this.kryptonDataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.kryptonDataGridViewTextBoxColumn4.Width = 156;
      // 
      // bindingSource5
      // 
      this.bindingSource5.DataMember = "ProductsView";
      this.bindingSource5.DataSource = this.productsDS1;
      // 
      // productsDS1
      // 
      this.productsDS1.DataSetName = "ProductsDS";
      this.productsDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // klProductDelete
      // 
      this.klProductDelete.Location = new System.Drawing.Point(195, 29);
      this.klProductDelete.Name = "klProductDelete";
      this.klProductDelete.Size = new System.Drawing.Size(123, 20);
      this.klProductDelete.TabIndex = 2;
      this.klProductDelete.Values.Text = "Delete item";
      this.klProductDelete.LinkClicked += new System.EventHandler(this.klProductDelete_LinkClicked);
      // 
      // klProductEdit
      // 
      this.klProductEdit.Location = new System.Drawing.Point(80, 29);
      this.klProductEdit.Name = "klProductEdit";
      this.klProductEdit.Size = new System.Drawing.Size(109, 20);
      this.klProductEdit.TabIndex = 1;
      this.klProductEdit.Values.Text = "Edit selected item";
      this.klProductEdit.LinkClicked += new System.EventHandler(this.klProductEdit_LinkClicked);
      // 
      // klProductAdd
      // 
      this.klProductAdd.Location = new System.Drawing.Point(11, 29);
      this.klProductAdd.Name = "klProductAdd";
      this.klProductAdd.Size = new System.Drawing.Size(63, 20);
      this.klProductAdd.TabIndex = 0;
      this.klProductAdd.Values.Text = "Add a new record";
      this.klProductAdd.LinkClicked += new System.EventHandler(this.klProductAdd_LinkClicked);
      // 
      // xtraTabPage3
      // 
      this.xtraTabPage3.Controls.Add(this.dataGridView3);
      this.xtraTabPage3.Controls.Add(this.kryptonLabel2);
      this.xtraTabPage3.Controls.Add(this.kryptonTextBox2);
      this.xtraTabPage3.Controls.Add(this.klCustomerDelete);
      this.xtraTabPage3.Controls.Add(this.klCustomerEdit);
      this.xtraTabPage3.Controls.Add(this.klCustomerAdd);
      this.xtraTabPage3.Name = "xtraTabPage3";
      this.xtraTabPage3.Size = new System.Drawing.Size(884, 642);
      this.xtraTabPage3.Text = "Customers";
      // 
      // dataGridView3
      // 
      this.dataGridView3.AllowUserToAddRows = false;
      this.dataGridView3.AllowUserToDeleteRows = false;
      this.dataGridView3.AutoGenerateColumns = false;
      this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridView3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dataGridView3.ColumnHeadersHeight = 25;
      this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12});
      this.dataGridView3.DataSource = this.bindingSource6;
      this.dataGridView3.Location = new System.Drawing.Point(11, 59);
      this.dataGridView3.Name = "dataGridView3";
      this.dataGridView3.ReadOnly = true;
      this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView3.Size = new System.Drawing.Size(866, 576);
      this.dataGridView3.TabIndex = 8;
      // 
      // dataGridViewTextBoxColumn5
      // 
      this.dataGridViewTextBoxColumn5.DataPropertyName = "CustomerID";
      this.dataGridViewTextBoxColumn5.HeaderText = "S. ID";
      this.dataGridViewTextBoxColumn5.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn5.Name = "CustomerID";
      this.dataGridViewTextBoxColumn5.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn6
      // 
      this.dataGridViewTextBoxColumn6.DataPropertyName = "Name";
      this.dataGridViewTextBoxColumn6.HeaderText = "ProductTitle";
      this.dataGridViewTextBoxColumn6.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn6.Name = "Name";
      this.dataGridViewTextBoxColumn6.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn7
      // 
      this.dataGridViewTextBoxColumn7.DataPropertyName = "Phone";
      this.dataGridViewTextBoxColumn7.HeaderText = "Phone";
      this.dataGridViewTextBoxColumn7.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn7.Name = "Phone";
      this.dataGridViewTextBoxColumn7.ReadOnly = true;
      this.dataGridViewTextBoxColumn7.Width = 113;
      // 
      // dataGridViewTextBoxColumn8
      // 
      this.dataGridViewTextBoxColumn8.DataPropertyName = "Mobile";
      this.dataGridViewTextBoxColumn8.HeaderText = "Mobile";
      this.dataGridViewTextBoxColumn8.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn8.Name = "Mobile";
      this.dataGridViewTextBoxColumn8.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn9
      // 
      this.dataGridViewTextBoxColumn9.DataPropertyName = "Email";
      this.dataGridViewTextBoxColumn9.HeaderText = "Email";
      this.dataGridViewTextBoxColumn9.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn9.Name = "Email";
      this.dataGridViewTextBoxColumn9.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn10
      // 
      this.dataGridViewTextBoxColumn10.DataPropertyName = "Address";
      this.dataGridViewTextBoxColumn10.HeaderText = "Address";
      this.dataGridViewTextBoxColumn10.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn10.Name = "Address";
      this.dataGridViewTextBoxColumn10.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn11
      // 
      this.dataGridViewTextBoxColumn11.DataPropertyName = "Country";
      this.dataGridViewTextBoxColumn11.HeaderText = "Country";
      this.dataGridViewTextBoxColumn11.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn11.Name = "Country";
      this.dataGridViewTextBoxColumn11.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn12
      // 
      this.dataGridViewTextBoxColumn12.DataPropertyName = "City";
      this.dataGridViewTextBoxColumn12.HeaderText = "City";
      this.dataGridViewTextBoxColumn12.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn12.Name = "City";
      this.dataGridViewTextBoxColumn12.ReadOnly = true;
      // 
      // bindingSource6
      // 
      this.bindingSource6.DataMember = "CustomersView";
      this.bindingSource6.DataSource = this.customersDS1;
      // 
      // customersDS1
      // 
      this.customersDS1.DataSetName = "CustomersDS";
      this.customersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // kryptonLabel2
      // 
      this.kryptonLabel2.Location = new System.Drawing.Point(620, 3);
      this.kryptonLabel2.Name = "kryptonLabel2";
      this.kryptonLabel2.Size = new System.Drawing.Size(238, 20);
      this.kryptonLabel2.TabIndex = 7;
      this.kryptonLabel2.Values.ExtraText = "B";
      this.kryptonLabel2.Values.Text = "Quick Search Customer Name";
      // 
      // kryptonTextBox2
      // 
      this.kryptonTextBox2.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny2});
      this.kryptonTextBox2.Location = new System.Drawing.Point(620, 29);
      this.kryptonTextBox2.Name = "kryptonTextBox2";
      this.kryptonTextBox2.Size = new System.Drawing.Size(257, 24);
      this.kryptonTextBox2.TabIndex = 6;
      this.kryptonTextBox2.TextChanged += new System.EventHandler(this.kryptonTextBox2_TextChanged);
      // 
      // buttonSpecAny2
      // 
      this.buttonSpecAny2.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.NavigatorStack;
      this.buttonSpecAny2.Text = "X";
      this.buttonSpecAny2.UniqueName = "85658BC801FE437AA0D38D934F346EEA";
      this.buttonSpecAny2.Click += new System.EventHandler(this.buttonSpecAny2_Click);
      // 
      // klCustomerDelete
      // 
      this.klCustomerDelete.Location = new System.Drawing.Point(251, 29);
      this.klCustomerDelete.Name = "klCustomerDelete";
      this.klCustomerDelete.Size = new System.Drawing.Size(151, 20);
      this.klCustomerDelete.TabIndex = 2;
      this.klCustomerDelete.Values.Text = "Delete customer";
      this.klCustomerDelete.LinkClicked += new System.EventHandler(this.klCustomerDelete_LinkClicked);
      // 
      // klCustomerEdit
      // 
      this.klCustomerEdit.Location = new System.Drawing.Point(108, 29);
      this.klCustomerEdit.Name = "klCustomerEdit";
      this.klCustomerEdit.Size = new System.Drawing.Size(137, 20);
      this.klCustomerEdit.TabIndex = 1;
      this.klCustomerEdit.Values.Text = "Edit selected customer";
      this.klCustomerEdit.LinkClicked += new System.EventHandler(this.klCustomerEdit_LinkClicked);
      // 
      // klCustomerAdd
      // 
      this.klCustomerAdd.Location = new System.Drawing.Point(11, 29);
      this.klCustomerAdd.Name = "klCustomerAdd";
      this.klCustomerAdd.Size = new System.Drawing.Size(91, 20);
      this.klCustomerAdd.TabIndex = 0;
      this.klCustomerAdd.Values.Text = "Add a new customer";
      this.klCustomerAdd.LinkClicked += new System.EventHandler(this.klCustomerAdd_LinkClicked);
      // 
      // xtraTabPage4
      // 
      this.xtraTabPage4.Controls.Add(this.kryptonLabel4);
      this.xtraTabPage4.Controls.Add(this.kryptonTextBox4);
      this.xtraTabPage4.Controls.Add(this.klSaleView);
      this.xtraTabPage4.Controls.Add(this.dataGridView4);
      this.xtraTabPage4.Controls.Add(this.klOrdersReload);
      this.xtraTabPage4.Controls.Add(this.klViewAll);
      this.xtraTabPage4.Controls.Add(this.klViewGroup);
      this.xtraTabPage4.Controls.Add(this.klSaleAdd);
      this.xtraTabPage4.Name = "xtraTabPage4";
      this.xtraTabPage4.Size = new System.Drawing.Size(884, 642);
      this.xtraTabPage4.Text = "Sales";
      // 
      // kryptonLabel4
      // 
      this.kryptonLabel4.Location = new System.Drawing.Point(620, 3);
      this.kryptonLabel4.Name = "kryptonLabel4";
      this.kryptonLabel4.Size = new System.Drawing.Size(161, 20);
      this.kryptonLabel4.TabIndex = 9;
      this.kryptonLabel4.Values.ExtraText = "B";
      this.kryptonLabel4.Values.Text = "Quick Search Product Name";
      // 
      // kryptonTextBox4
      // 
      this.kryptonTextBox4.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny4});
      this.kryptonTextBox4.Location = new System.Drawing.Point(620, 29);
      this.kryptonTextBox4.Name = "kryptonTextBox4";
      this.kryptonTextBox4.Size = new System.Drawing.Size(257, 24);
      this.kryptonTextBox4.TabIndex = 8;
      this.kryptonTextBox4.TextChanged += new System.EventHandler(this.kryptonTextBox4_TextChanged);
      // 
      // buttonSpecAny4
      // 
      this.buttonSpecAny4.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.NavigatorStack;
      this.buttonSpecAny4.Text = "X";
      this.buttonSpecAny4.UniqueName = "85658BC801FE437AA0D38D934F346EEA";
      this.buttonSpecAny4.Click += new System.EventHandler(this.buttonSpecAny4_Click);
      // 
      // klSaleView
      // 
      this.klSaleView.Location = new System.Drawing.Point(413, 29);
      this.klSaleView.Name = "klSaleView";
      this.klSaleView.Size = new System.Drawing.Size(112, 20);
      this.klSaleView.TabIndex = 5;
      this.klSaleView.Values.Text = "View selected";
      this.klSaleView.LinkClicked += new System.EventHandler(this.klSaleView_LinkClicked);
      // 
      // dataGridView4
      // 
      this.dataGridView4.AllowUserToAddRows = false;
      this.dataGridView4.AllowUserToDeleteRows = false;
      this.dataGridView4.AutoGenerateColumns = false;
      this.dataGridView4.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridView4.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19});
      this.dataGridView4.DataSource = this.bindingSource2;
      this.dataGridView4.Location = new System.Drawing.Point(11, 59);
      this.dataGridView4.Name = "dataGridView4";
      this.dataGridView4.ReadOnly = true;
      this.dataGridView4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView4.Size = new System.Drawing.Size(866, 580);
      this.dataGridView4.TabIndex = 4;
      this.dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellContentDoubleClick);
      // 
      // dataGridViewTextBoxColumn13
      // 
      this.dataGridViewTextBoxColumn13.DataPropertyName = "SaleID";
      this.dataGridViewTextBoxColumn13.HeaderText = "";
      this.dataGridViewTextBoxColumn13.Name = "SaleID";
      this.dataGridViewTextBoxColumn13.ReadOnly = true;
      this.dataGridViewTextBoxColumn13.Width = 80;
      // 
      // dataGridViewTextBoxColumn14
      // 
      this.dataGridViewTextBoxColumn14.DataPropertyName = "ProductTitle";
      this.dataGridViewTextBoxColumn14.HeaderText = "ProductTitle";
      this.dataGridViewTextBoxColumn14.MinimumWidth = 245;
      this.dataGridViewTextBoxColumn14.Name = "ProductTitle";
      this.dataGridViewTextBoxColumn14.ReadOnly = true;
      this.dataGridViewTextBoxColumn14.Width = 245;
      // 
      // dataGridViewTextBoxColumn15
      // 
      this.dataGridViewTextBoxColumn15.DataPropertyName = "SaleDate";
      this.dataGridViewTextBoxColumn15.HeaderText = "Date";
      this.dataGridViewTextBoxColumn15.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn15.Name = "SaleDate";
      this.dataGridViewTextBoxColumn15.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn16
      // 
      this.dataGridViewTextBoxColumn16.DataPropertyName = "SalePrice";
      this.dataGridViewTextBoxColumn16.HeaderText = "Price";
      this.dataGridViewTextBoxColumn16.MinimumWidth = 90;
      this.dataGridViewTextBoxColumn16.Name = "Price";
      this.dataGridViewTextBoxColumn16.ReadOnly = true;
      this.dataGridViewTextBoxColumn16.Width = 90;
      // 
      // dataGridViewTextBoxColumn17
      // 
      this.dataGridViewTextBoxColumn17.DataPropertyName = "CustomerName";
      this.dataGridViewTextBoxColumn17.HeaderText = "Customer Name";
      this.dataGridViewTextBoxColumn17.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn17.Name = "CustomerName";
      this.dataGridViewTextBoxColumn17.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn18
      // 
      this.dataGridViewTextBoxColumn18.DataPropertyName = "Address";
      this.dataGridViewTextBoxColumn18.HeaderText = "Address";
      this.dataGridViewTextBoxColumn18.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn18.Name = "Address";
      this.dataGridViewTextBoxColumn18.ReadOnly = true;
      this.dataGridViewTextBoxColumn18.Width = 110;
      // 
      // dataGridViewTextBoxColumn19
      // 
      this.dataGridViewTextBoxColumn19.DataPropertyName = "Country";
      this.dataGridViewTextBoxColumn19.HeaderText = "Country";
      this.dataGridViewTextBoxColumn19.MinimumWidth = 100;
      this.dataGridViewTextBoxColumn19.Name = "Country";
      this.dataGridViewTextBoxColumn19.ReadOnly = true;
      // 
      // klOrdersReload
      // 
      this.klOrdersReload.Location = new System.Drawing.Point(296, 29);
      this.klOrdersReload.Name = "klOrdersReload";
      this.klOrdersReload.Size = new System.Drawing.Size(111, 20);
      this.klOrdersReload.TabIndex = 3;
      this.klOrdersReload.Values.Text = "Reload sales table";
      this.klOrdersReload.LinkClicked += new System.EventHandler(this.klOrdersReload_LinkClicked);
      // 
      // klViewAll
      // 
      this.klViewAll.Location = new System.Drawing.Point(186, 29);
      this.klViewAll.Name = "klViewAll";
      this.klViewAll.Size = new System.Drawing.Size(104, 20);
      this.klViewAll.TabIndex = 2;
      this.klViewAll.Values.Text = "View all records";
      this.klViewAll.LinkClicked += new System.EventHandler(this.klViewAll_LinkClicked);
      // 
      // klViewGroup
      // 
      this.klViewGroup.Location = new System.Drawing.Point(87, 29);
      this.klViewGroup.Name = "klViewGroup";
      this.klViewGroup.Size = new System.Drawing.Size(93, 20);
      this.klViewGroup.TabIndex = 1;
      this.klViewGroup.Values.Text = "View by Group";
      this.klViewGroup.LinkClicked += new System.EventHandler(this.klViewGroup_LinkClicked);
      // 
      // klSaleAdd
      // 
      this.klSaleAdd.Location = new System.Drawing.Point(11, 29);
      this.klSaleAdd.Name = "klSaleAdd";
      this.klSaleAdd.Size = new System.Drawing.Size(70, 20);
      this.klSaleAdd.TabIndex = 0;
      this.klSaleAdd.Values.Text = "View Sales";
      this.klSaleAdd.LinkClicked += new System.EventHandler(this.klSaleAdd_LinkClicked);
      // 
      // xtraTabPage5
      // 
      this.xtraTabPage5.Controls.Add(this.kryptonButton4);
      this.xtraTabPage5.Controls.Add(this.kryptonButton2);
      this.xtraTabPage5.Controls.Add(this.kryptonButton1);
      this.xtraTabPage5.Controls.Add(this.kryptonDateTimePicker2);
      this.xtraTabPage5.Controls.Add(this.kryptonLabel5);
      this.xtraTabPage5.Controls.Add(this.kryptonLabel6);
      this.xtraTabPage5.Controls.Add(this.dataGridView5);
      this.xtraTabPage5.Controls.Add(this.kryptonDateTimePicker1);
      this.xtraTabPage5.Name = "xtraTabPage5";
      this.xtraTabPage5.Size = new System.Drawing.Size(884, 642);
      this.xtraTabPage5.Text = "Sales By Product";
      // 
      // kryptonButton4
      // 
      this.kryptonButton4.Location = new System.Drawing.Point(661, 20);
      this.kryptonButton4.Name = "kryptonButton4";
      this.kryptonButton4.Size = new System.Drawing.Size(90, 25);
      this.kryptonButton4.TabIndex = 3;
      this.kryptonButton4.Values.Text = "Clear";
      this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
      // 
      // kryptonButton2
      // 
      this.kryptonButton2.Location = new System.Drawing.Point(787, 20);
      this.kryptonButton2.Name = "kryptonButton2";
      this.kryptonButton2.Size = new System.Drawing.Size(90, 25);
      this.kryptonButton2.TabIndex = 4;
      this.kryptonButton2.Values.Text = "Report";
      this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
      // 
      // kryptonButton1
      // 
      this.kryptonButton1.Location = new System.Drawing.Point(565, 20);
      this.kryptonButton1.Name = "kryptonButton1";
      this.kryptonButton1.Size = new System.Drawing.Size(90, 25);
      this.kryptonButton1.TabIndex = 2;
      this.kryptonButton1.Values.Text = "Refresh";
      this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
      // 
      // kryptonDateTimePicker2
      // 
      this.kryptonDateTimePicker2.Location = new System.Drawing.Point(365, 22);
      this.kryptonDateTimePicker2.Name = "kryptonDateTimePicker2";
      this.kryptonDateTimePicker2.Size = new System.Drawing.Size(194, 21);
      this.kryptonDateTimePicker2.TabIndex = 1;
      // 
      // kryptonLabel5
      // 
      this.kryptonLabel5.Location = new System.Drawing.Point(323, 23);
      this.kryptonLabel5.Name = "kryptonLabel5";
      this.kryptonLabel5.Size = new System.Drawing.Size(36, 20);
      this.kryptonLabel5.TabIndex = 7;
      this.kryptonLabel5.Values.Text = "Until";
      // 
      // kryptonLabel6
      // 
      this.kryptonLabel6.Location = new System.Drawing.Point(23, 23);
      this.kryptonLabel6.Name = "kryptonLabel6";
      this.kryptonLabel6.Size = new System.Drawing.Size(94, 20);
      this.kryptonLabel6.TabIndex = 6;
      this.kryptonLabel6.Values.ExtraText = "B";
      this.kryptonLabel6.Values.Text = "Between dates";
      // 
      // dataGridView5
      // 
      this.dataGridView5.AllowUserToAddRows = false;
      this.dataGridView5.AllowUserToDeleteRows = false;
      this.dataGridView5.AutoGenerateColumns = false;
      this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22});
      this.dataGridView5.DataSource = this.bindingSource7;
      this.dataGridView5.Location = new System.Drawing.Point(11, 59);
      this.dataGridView5.Name = "dataGridView5";
      this.dataGridView5.ReadOnly = true;
      this.dataGridView5.Size = new System.Drawing.Size(866, 580);
      this.dataGridView5.TabIndex = 5;
      // 
      // dataGridViewTextBoxColumn20
      // 
      this.dataGridViewTextBoxColumn20.DataPropertyName = "CategoryTitle";
      this.dataGridViewTextBoxColumn20.HeaderText = "CategoryTitle";
      this.dataGridViewTextBoxColumn20.MinimumWidth = 120;
      this.dataGridViewTextBoxColumn20.Name = "ProductID";
      this.dataGridViewTextBoxColumn20.ReadOnly = true;
      this.dataGridViewTextBoxColumn20.Width = 120;
      // 
      // dataGridViewTextBoxColumn21
      // 
      this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dataGridViewTextBoxColumn21.DataPropertyName = "Title";
      this.dataGridViewTextBoxColumn21.HeaderText = "Title";
      this.dataGridViewTextBoxColumn21.Name = "Title";
      this.dataGridViewTextBoxColumn21.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn22
      // 
      this.dataGridViewTextBoxColumn22.DataPropertyName = "Total";
      this.dataGridViewTextBoxColumn22.HeaderText = "Total";
      this.dataGridViewTextBoxColumn22.MinimumWidth = 120;
      this.dataGridViewTextBoxColumn22.Name = "Total";
      this.dataGridViewTextBoxColumn22.ReadOnly = true;
      this.dataGridViewTextBoxColumn22.Width = 120;
      // 
      // bindingSource7
      // 
      this.bindingSource7.DataMember = "SalesProductView";
      this.bindingSource7.DataSource = this.salesProductDS1;
      // 
      // salesProductDS1
      // 
      this.salesProductDS1.DataSetName = "SalesProductDS";
      this.salesProductDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // kryptonDateTimePicker1
      // 
      this.kryptonDateTimePicker1.Location = new System.Drawing.Point(123, 22);
      this.kryptonDateTimePicker1.Name = "kryptonDateTimePicker1";
      this.kryptonDateTimePicker1.Size = new System.Drawing.Size(194, 21);
      this.kryptonDateTimePicker1.TabIndex = 0;
      // 
      // salesByDateTableAdapter
      // 
      this.salesByDateTableAdapter.SetClearBeforeFill(true);
      // 
      // productsTableAdapter
      // 
      this.productsTableAdapter.SetClearBeforeFill(true);
      // 
      // customersTableAdapter
      // 
      this.customersTableAdapter.SetClearBeforeFill(true);
      // 
      // salesTableAdapter
      // 
      this.salesTableAdapter.SetClearBeforeFill(true);
      // 
      // salesProductTableAdapter
      // 
      this.salesProductTableAdapter.SetClearBeforeFill(true);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(890, 668);
      this.Controls.Add(this.xtraTabControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Sales and stock control";
      this.TextExtra = "(C) October 2012 salesdesk.example";
      this.Load += new System.EventHandler(this.MainForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
      this.xtraTabControl1.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.salesByDateDS1)).EndInit();
      this.kryptonGroupBox1.Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
      this.kryptonGroupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ordersDS1)).EndInit();
      this.kryptonGroupBox2.Panel.ResumeLayout(false);
      this.kryptonGroupBox2.Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
      this.kryptonGroupBox2.ResumeLayout(false);
      this.xtraTabPage2.ResumeLayout(false);
      this.xtraTabPage2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.productsDS1)).EndInit();
      this.xtraTabPage3.ResumeLayout(false);
      this.xtraTabPage3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.customersDS1)).EndInit();
      this.xtraTabPage4.ResumeLayout(false);
      this.xtraTabPage4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
      this.xtraTabPage5.ResumeLayout(false);
      this.xtraTabPage5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.salesProductDS1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Loads the orders, customers, products and sales-by-date tables once when the form opens. The
    /// Sales By Product tab stays empty until its Refresh button is pressed.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e) {
        salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
        customersTableAdapter.FillAll(customersDS1.GetCustomersTable());
        productsTableAdapter.Fill(productsDS1.GetProductsTable());
        salesByDateTableAdapter.Fill(salesByDateDS1.GetSalesByDateTable());
    }

    /// <summary>
    /// Reloads only the tables behind the tab just selected, so each page shows current database
    /// rows when opened. The homepage reloads both the orders and chart tables and then redraws the
    /// chart. The fifth tab has no branch and keeps whatever it last showed.
    /// </summary>
    private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
        if (xtraTabControl1.SelectedTabPage == xtraTabPage1) {
            salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
            salesByDateTableAdapter.Fill(salesByDateDS1.GetSalesByDateTable());
            chart1.Refresh();
        }
        else if (xtraTabControl1.SelectedTabPage == xtraTabPage2) {
            productsTableAdapter.Fill(productsDS1.GetProductsTable());
        }
        else if (xtraTabControl1.SelectedTabPage == xtraTabPage3) {
            customersTableAdapter.FillAll(customersDS1.GetCustomersTable());
        }
        else if (xtraTabControl1.SelectedTabPage == xtraTabPage4) {
            salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
        }
    }

    /// <summary>
    /// Add a new product record to the database
    /// </summary>
    private void klProductAdd_LinkClicked(object sender, EventArgs e) {
        // Opens the product editor with no record, which this handler treats as adding one. The
        // grid is refilled only when the dialog returns OK.
        EntryEditorForm form = new EntryEditorForm();

        if (form.ShowDialog(this) == DialogResult.OK) {
            productsTableAdapter.Fill(productsDS1.GetProductsTable());
        }
        // Forms shown with ShowDialog are not disposed on close, so the handler disposes the form
        // explicitly.
        form.Dispose();
    }

    /// <summary>
    /// Edit a selected product
    /// </summary>
    private void klProductEdit_LinkClicked(object sender, EventArgs e) {
        // With full-row selection, SelectedRows is empty when nothing is picked, and the handler
        // then does nothing.
        if (dataGridView2.SelectedRows.Count == 0) {
            return;
        }

        DataGridViewRow row = dataGridView2.SelectedRows[0];

        if (row.Index < 0) {
            return;
        }

        // Builds the record from the row's cells by column name; the Price field is parsed from
        // the cell in the column named "Unit".
        ProductRecord p = new ProductRecord();
        p.Id = int.Parse(row.Cells["ProductID"].Value.ToString());
        p.Category = row.Cells["CategoryTitle"].Value.ToString();
        p.Title = row.Cells["Title"].Value.ToString();
        p.Price = double.Parse(row.Cells["Unit"].Value.ToString());

        EntryEditorForm form = new EntryEditorForm(p);

        if (form.ShowDialog(this) == DialogResult.OK) {
            productsTableAdapter.Fill(productsDS1.GetProductsTable());
        }
        form.Dispose();
    }

    /// <summary>
    /// Delete
    /// </summary>
    private void klProductDelete_LinkClicked(object sender, EventArgs e) {
        if (dataGridView2.SelectedRows.Count == 0) {
            return;
        }

        DataGridViewRow row = dataGridView2.SelectedRows[0];

        if (row.Index < 0) {
            return;
        }

        // The id and title are read from the row before the prompt, so the confirmation message
        // names the product being removed.
        int Id = int.Parse(row.Cells["ProductID"].Value.ToString());
        string title = row.Cells["Title"].Value.ToString();

        if (KryptonMessageBox.Show("Are you sure you want to delete product " + title + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            // DeleteProduct reports success as a bool. Only on true is the grid reloaded; on false
            // the user sees an error and the grid keeps its current rows.
            if (DatabaseConnection.DeleteProduct(new ProductRecord(Id))) {
                productsTableAdapter.Fill(productsDS1.GetProductsTable());
            } else {
                KryptonMessageBox.Show("There was a problem that prevents the record to be deleted from the database!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    private void buttonSpecAny1_Click(object sender, EventArgs e) {
        // Clearing the box raises TextChanged with empty text, which reloads the full product
        // list.
        kryptonTextBox1.Clear();
    }

    private void kryptonTextBox1_TextChanged(object sender, EventArgs e) {
        // Text that is empty or only whitespace reloads every product.
        if (string.IsNullOrEmpty(kryptonTextBox1.Text.Trim())) {
            productsTableAdapter.Fill(productsDS1.GetProductsTable());
        } else {
            // Trims the text and wraps it in % on both sides, so " pen " is passed as "%pen%".
            productsTableAdapter.FillByName(productsDS1.GetProductsTable(), "%" + kryptonTextBox1.Text.Trim() + "%");
        }
    }

    #region Customers

    /// <summary>
    /// Add a new Customer record to the database
    /// </summary>
    private void klCustomerAdd_LinkClicked(object sender, EventArgs e) {
        // Customer add and edit both go through ProductEditForm; with no argument it starts
        // without a record.
        ProductEditForm form = new ProductEditForm();

        if (form.ShowDialog(this) == DialogResult.OK) {
            customersTableAdapter.FillAll(customersDS1.GetCustomersTable());
        }
        form.Dispose();
    }

    /// <summary>
    /// Edit a selected Customer
    /// </summary>
    private void klCustomerEdit_LinkClicked(object sender, EventArgs e) {
        if (dataGridView3.SelectedRows.Count == 0) {
            return;
        }

        DataGridViewRow row = dataGridView3.SelectedRows[0];

        if (row.Index < 0) {
            return;
        }

        // Copies all eight shown customer columns into the record, so the editor starts with the
        // row's current values.
        CustomerRecord c = new CustomerRecord();
        c.Id = int.Parse(row.Cells["CustomerID"].Value.ToString());
        c.Name = row.Cells["Name"].Value.ToString();
        c.Phone = row.Cells["Phone"].Value.ToString();
        c.Mobile = row.Cells["Mobile"].Value.ToString();
        c.Email = row.Cells["Email"].Value.ToString();
        c.Address = row.Cells["Address"].Value.ToString();
        c.Country = row.Cells["Country"].Value.ToString();
        c.City = row.Cells["City"].Value.ToString();

        ProductEditForm form = new ProductEditForm(c);

        // Unlike the other editors, this dialog is shown without an owner window.
        if (form.ShowDialog() == DialogResult.OK) {
            customersTableAdapter.FillAll(customersDS1.GetCustomersTable());
        }
        form.Dispose();
    }

    /// <summary>
    /// Delete a Customer
    /// </summary>
    private void klCustomerDelete_LinkClicked(object sender, EventArgs e) {
        if (dataGridView3.SelectedRows.Count == 0) {
            return;
        }

        DataGridViewRow row = dataGridView3.SelectedRows[0];

        if (row.Index < 0) {
            return;
        }

        int Id = int.Parse(row.Cells["CustomerID"].Value.ToString());
        string Name = row.Cells["Name"].Value.ToString();

        // Deletion runs only after the user answers Yes. Only the id is passed to DeleteCustomer,
        // through a CustomerRecord built from it.
        if (KryptonMessageBox.Show("Are you sure you want to delete product " + Name + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            if (DatabaseConnection.DeleteCustomer(new CustomerRecord(Id))) {
                customersTableAdapter.FillAll(customersDS1.GetCustomersTable());
            } else {
                KryptonMessageBox.Show("There was a problem that prevents the record to be deleted from the database!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    private void kryptonTextBox2_TextChanged(object sender, EventArgs e) {
        // Empty or whitespace-only input restores the full customer list; any other text is
        // trimmed and wrapped in % as in the product search.
        if (string.IsNullOrEmpty(kryptonTextBox2.Text.Trim())) {
            customersTableAdapter.FillAll(customersDS1.GetCustomersTable());
        } else {
            customersTableAdapter.FillByName(customersDS1.GetCustomersTable(), "%" + kryptonTextBox2.Text.Trim() + "%");
        }
    }

    private void buttonSpecAny2_Click(object sender, EventArgs e) {
        kryptonTextBox2.Clear();
    }

    #endregion

    #region Orders

    /// <summary>
    /// Add a new sale
    /// </summary>
    private void klSaleAdd_LinkClicked(object sender, EventArgs e) {
        // After the order editor returns OK, the orders table is refilled, which refreshes both
        // grids bound to bindingSource2.
        OrderEditorForm form = new OrderEditorForm();

        if (form.ShowDialog(this) == DialogResult.OK) {
            salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
        }
        form.Dispose();
    }

    private void klViewGroup_LinkClicked(object sender, EventArgs e) {
        salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
    }

    private void klSaleView_LinkClicked(object sender, EventArgs e) {
        if (dataGridView4.SelectedRows.Count == 0) {
            return;
        }

        DataGridViewRow row = dataGridView4.SelectedRows[0];

        if (row.Index < 0) {
            return;
        }

        // The sale id comes from the selected row's SaleID cell and is parsed to an int. The query
        // text is built from that int, for example 42 gives "... WHERE [SaleID] = 42;".
        int SaleId = int.Parse(row.Cells["SaleID"].Value.ToString());
        string CommandText = "SELECT * FROM [dbo].[OpenSalesView] WHERE [SaleID] = " + SaleId.ToString() + ";";
        // SqlHelper is asked for the data under the table name "OpenSalesView", which the next
        // lines then index by that same name.
        DataSet ds = DatabaseConnection.SqlHelper(CommandText, "OpenSalesView");

        // When SqlHelper returns null, the handler opens no editor and shows no message.
        if (ds != null) {
            // Only the first returned row is used to fill the summary.
            DataRow dr = ds.Tables["OpenSalesView"].Rows[0];
            SalesSummary s = new SalesSummary(SaleId);
            s.SaleDate = DateTime.Parse(dr["SaleDate"].ToString());
            s.CustomerId = int.Parse(dr["CustomerID"].ToString());
            s.ProductTitle = dr["ProductTitle"].ToString();
            // An empty DeliveryDate leaves that field unset on the summary instead of being
            // parsed.
            if (!string.IsNullOrEmpty(dr["DeliveryDate"].ToString())) {
                s.DeliveryDate = DateTime.Parse(dr["DeliveryDate"].ToString());
            }
            s.OrderDate = DateTime.Parse(dr["OrderDate"].ToString());
            s.ProductPrice = double.Parse(dr["Price"].ToString());
            s.Qty = int.Parse(dr["Qty"].ToString());
            // The discount, discount percent and status are passed through GanChietKhau,
            // GanPhanTramCK and XacDinhThaoTac instead of being assigned directly.
            s.GanChietKhau(int.Parse(dr["Discount"].ToString()));
            s.GanPhanTramCK(double.Parse(dr["DiscountPercent"].ToString()));
            s.XacDinhThaoTac(dr["Status"].ToString());

            OrderEditorForm form = new OrderEditorForm(s);

            if (form.ShowDialog(this) == DialogResult.OK) {
                salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
            }
            form.Dispose();
        }
    }

    private void klOrdersReload_LinkClicked(object sender, EventArgs e) {
        salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
    }

    private void klViewAll_LinkClicked(object sender, EventArgs e) {
        salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
    }

    private void kryptonTextBox4_TextChanged(object sender, EventArgs e) {
        // Empty or whitespace-only text brings back all sales, and the return skips the id lookup.
        if (string.IsNullOrEmpty(kryptonTextBox4.Text.Trim())) {
            salesTableAdapter.FillByQuery(ordersDS1.GetOrdersTable(), "SELECT * FROM [dbo].[SalesView];");
            return;
        }

        int saleId = 0;
        // Only whole-number input filters the grid, for example "12" shows sale 12. Text such as
        // "abc" fails TryParse and leaves the grid as it was.
        if (int.TryParse(kryptonTextBox4.Text.Trim(), out saleId)) {
            salesTableAdapter.FillBySaleId(ordersDS1.GetOrdersTable(), saleId);
        }
    }

    private void buttonSpecAny4_Click(object sender, EventArgs e) {
        kryptonTextBox4.Clear();
    }

    #endregion

    private void dataGridView4_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e) {
        // Passing null is fine because klSaleView_LinkClicked ignores both arguments and reads the
        // grid's current selection.
        klSaleView_LinkClicked(null, null);
    }

    private void klProducts_LinkClicked(object sender, EventArgs e) {
        // Changing SelectedTabPage raises SelectedPageChanged, which reloads that tab's table.
        xtraTabControl1.SelectedTabPage = xtraTabPage2;
    }

    private void klCustomers_LinkClicked(object sender, EventArgs e) {
        xtraTabControl1.SelectedTabPage = xtraTabPage3;
    }

    private void klSales_LinkClicked(object sender, EventArgs e) {
        xtraTabControl1.SelectedTabPage = xtraTabPage4;
    }

    private void klNewProduct_LinkClicked(object sender, EventArgs e) {
        // Reuses the Products tab's add handler so both entry points behave the same.
        klProductAdd_LinkClicked(null, null);
    }

    private void klNewCustomer_LinkClicked(object sender, EventArgs e) {
        klCustomerAdd_LinkClicked(null, null);
    }

    private void klNewSale_LinkClicked(object sender, EventArgs e) {
        klSaleAdd_LinkClicked(null, null);
    }

    private void klHelp_LinkClicked(object sender, EventArgs e) {
        // Starts hh.exe with Help.chm from the application's startup folder, quoted so paths
        // containing spaces stay one argument.
        Process.Start("hh.exe", "\"" + Application.StartupPath + "\\Help.chm\"");
    }

    private void klReports_LinkClicked(object sender, EventArgs e) {
        ReportsDialog form = new ReportsDialog();
        // These dialogs only show and are then disposed; no table is reloaded afterwards.
        form.ShowDialog();
        form.Dispose();
    }

    private void klCompanyInfo_LinkClicked(object sender, EventArgs e) {
        CompanyInfoForm form = new CompanyInfoForm();
        form.ShowDialog();
        form.Dispose();
    }

    private void klVendorSite_LinkClicked(object sender, EventArgs e) {
        // Hands a web address to the shell, which opens it in the default browser.
        Process.Start("http://www.vendorsite.example");
    }

    private void kryptonButton1_Click(object sender, EventArgs e) {
        DateTime startDate, endDate;
        // Rebuilds the picker value as its short date plus midnight, dropping the time of day; for
        // example 3 March at 15:40 becomes 3 March 00:00.
        startDate = DateTime.Parse(kryptonDateTimePicker1.Value.ToShortDateString() + " 00:00:00");

        endDate = DateTime.Parse(kryptonDateTimePicker2.Value.ToShortDateString() + " 00:00:00");

        // Equal start and end dates pass the check; only a start date later than the end date
        // stops the query with a warning.
        if (startDate > endDate) {
            KryptonMessageBox.Show("From date must be EQUAL or grater than Until date!", "Wrong Date Values!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        salesProductTableAdapter.FillSalesProduct(salesProductDS1.GetSalesProductTable(), startDate, endDate);
    }

    private void kryptonButton4_Click(object sender, EventArgs e) {
        // Clears every table in salesProductDS1, which empties dataGridView5.
        salesProductDS1.Clear();
    }

    private void kryptonButton2_Click(object sender, EventArgs e) {
        // The report opens only when the grid has rows. It re-reads the dates from the pickers, so
        // changing a picker after Refresh gives a report for the new dates, not the ones shown in
        // the grid.
        if (dataGridView5.RowCount > 0) {
            DateTime startDate, endDate;
            startDate = DateTime.Parse(kryptonDateTimePicker1.Value.ToShortDateString() + " 00:00:00");

            endDate = DateTime.Parse(kryptonDateTimePicker2.Value.ToShortDateString() + " 00:00:00");

            SalesReportForm form = new SalesReportForm(startDate, endDate);
            form.ShowDialog(this);
            form.Dispose();
        }
    }
}
