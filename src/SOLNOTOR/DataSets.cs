using System;
using System.Data;

namespace SOLNOTOR
{
    /// <summary>
    /// A typed data set of one table, whose columns are given as pairs of name and type.
    /// </summary>
    public abstract class SingleTableDataSet : DataSet
    {
        /// <summary>
        /// Initializes a new instance of the SingleTableDataSet class.
        /// </summary>
        /// <param name="dataSetName">The name of the data set.</param>
        /// <param name="tableName">The name of its table.</param>
        /// <param name="columns">The columns of the table: a name, then its type, for each.</param>
        protected SingleTableDataSet(string dataSetName, string tableName, params object[] columns)
        {
            this.DataSetName = dataSetName;
            DataTable table = this.Tables.Add(tableName);
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        /// <summary>Gets the table of the data set.</summary>
        protected DataTable Table
        {
            get
            {
                return this.Tables[0];
            }
        }
    }

    /// <summary>
    /// The sales, as the sales view lists them.
    /// </summary>
    public sealed class OrdersDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the OrdersDS class.
        /// </summary>
        public OrdersDS()
            : base("OrdersDS", "SalesView", "SaleID", typeof(int), "SaleDate", typeof(DateTime), "ProductTitle", typeof(string), "SalePrice", typeof(double), "CustomerName", typeof(string), "Address", typeof(string), "Country", typeof(string))
        {
        }

        /// <summary>Gets the sales table.</summary>
        /// <returns>The table.</returns>
        public DataTable GetOrdersTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The products, as the products view lists them; Unit holds the price.
    /// </summary>
    public sealed class ProductsDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the ProductsDS class.
        /// </summary>
        public ProductsDS()
            : base("ProductsDS", "ProductsView", "ProductID", typeof(int), "CategoryTitle", typeof(string), "Title", typeof(string), "Unit", typeof(double))
        {
        }

        /// <summary>Gets the products table.</summary>
        /// <returns>The table.</returns>
        public DataTable GetProductsTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The customers, as the customers view lists them.
    /// </summary>
    public sealed class CustomersDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the CustomersDS class.
        /// </summary>
        public CustomersDS()
            : base("CustomersDS", "CustomersView", "CustomerID", typeof(int), "Name", typeof(string), "Phone", typeof(string), "Mobile", typeof(string), "Email", typeof(string), "Address", typeof(string), "Country", typeof(string), "City", typeof(string))
        {
        }

        /// <summary>Gets the customers table.</summary>
        /// <returns>The table.</returns>
        public DataTable GetCustomersTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The total of the sales of each day, for the homepage's chart.
    /// </summary>
    public sealed class SalesByDateDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the SalesByDateDS class.
        /// </summary>
        public SalesByDateDS()
            : base("SalesByDateDS", "SalesByDateSP", "SaleDate", typeof(DateTime), "SalePrice", typeof(double))
        {
        }

        /// <summary>Gets the table of the days' totals.</summary>
        /// <returns>The table.</returns>
        public DataTable GetSalesByDateTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The total sold of each product between two dates.
    /// </summary>
    public sealed class SalesProductDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the SalesProductDS class.
        /// </summary>
        public SalesProductDS()
            : base("SalesProductDS", "SalesProductView", "CategoryTitle", typeof(string), "Title", typeof(string), "Total", typeof(double))
        {
        }

        /// <summary>Gets the table of the products' totals.</summary>
        /// <returns>The table.</returns>
        public DataTable GetSalesProductTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The lines of one sale, for its report.
    /// </summary>
    public sealed class OrderDetailsDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the OrderDetailsDS class.
        /// </summary>
        public OrderDetailsDS()
            : base("OrderDetailsDS", "OrderDetails", "ProductID", typeof(int), "Title", typeof(string), "Unit", typeof(string), "Qty", typeof(int), "UnitPrice", typeof(int), "Amount", typeof(double))
        {
        }

        /// <summary>Gets the lines table.</summary>
        /// <returns>The table.</returns>
        public DataTable GetOrderDetailsTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The company's name and address that the reports print.
    /// </summary>
    public sealed class CompanyInfoDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the CompanyInfoDS class.
        /// </summary>
        public CompanyInfoDS()
            : base("CompanyInfoDS", "CompanyInfo", "CompanyID", typeof(int), "CompanyName", typeof(string), "Address", typeof(string), "Phone", typeof(string), "Email", typeof(string))
        {
        }

        /// <summary>Gets the company info table.</summary>
        /// <returns>The table.</returns>
        public DataTable GetCompanyInfoTable()
        {
            return this.Table;
        }
    }

    /// <summary>
    /// The customers a voucher can be made out to; the first row, 0, means none is chosen.
    /// </summary>
    public sealed class AllCustomersDS : SingleTableDataSet
    {
        /// <summary>
        /// Initializes a new instance of the AllCustomersDS class.
        /// </summary>
        public AllCustomersDS()
            : base("AllCustomersDS", "DANHSACHNCC", "MaNCC", typeof(int), "TenNCC", typeof(string))
        {
        }

        /// <summary>Gets the customer list.</summary>
        public DataTable DANHSACHNCC
        {
            get
            {
                return this.Table;
            }
        }
    }
}
