/*
 * Maps fixed integer ids to the program's strings: control names, the names of data sets and their
 * tables, report data source names, a report resource name and messages shown to the user. The
 * table is built once, when the class is first used. GetString returns the string for an id by a
 * direct lookup.
 */
using System.Collections.Generic;

/// <summary>
/// The program's strings, looked up by their ids.
/// </summary>
internal static class ResourceStrings
{
    /// <summary>
    /// The keys are opaque ids, and a caller must pass one of them exactly. Several values match
    /// the data set and table names in DataSets.cs, for example "OrdersDS" and "SalesView". The
    /// report data source names join a data set's name and its table's name with an underscore, as
    /// in "OrdersDS_SalesView". A duplicate key here would make the initializer's Add throw, which
    /// fails the type's initialization on first use.
    /// </summary>
    private static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
    {
        { 1834631174, "richTextBoxAddress" },
        { 1834631190, "buttonCancel" },
        { 1834631202, "buttonSave" },
        { 1834631237, "City" },
        { 1834631242, "textBoxWebsite" },
        { 1834631279, "textBoxEmail" },
        { 1834631283, "textBoxFax" },
        { 1834631301, "textBoxPhone" },
        { 1834631342, "textBoxContact" },
        { 1834631357, "Mobile" },
        { 1834631365, "textBoxName" },
        { 1834631400, "Name" },
        { 1834631416, "textBoxId" },
        { 1834631438, "Customer ID" },
        { 1834631528, "All table adapters managed by a TableAdapterManager must use the same connection string." },
        { 1834635102, "Program could not save the customer in the system, please try again." },
        { 1834635126, "Address cannot be empty." },
        { 1834635179, "Mobile cannot be empty." },
        { 1834635212, "Name cannot be empty." },
        { 1834635219, "ProductEditForm" },
        { 1834635262, "Microsoft Sans Serif" },
        { 1834640437, "OrdersDS" },
        { 1834641393, "SalesView" },
        { 1834641410, "kryptonLabel2" },
        { 1834641471, "kryptonLabel1" },
        { 1834641472, "Error" },
        { 1834641637, "Country" },
        { 1834641647, "Address" },
        { 1834641649, "Phone" },
        { 1834641677, "Email" },
        { 1834643654, "Sale report" },
        { 1834643668, "ReportForm" },
        { 1834643707, "reportViewer1" },
        { 1834643715, "SOLNOTOR.SaleReport.rdlc" },
        { 1834643752, "CompanyInfoDS_CompanyInfo" },
        { 1834643775, "OrdersDS_SalesView" },
        { 1834643777, "CustomersDS_CustomersView" },
        { 1834643823, "OrderDetailsDS_OrderDetails" },
        { 1834643827, "CompanyInfoDS" },
        { 1834643841, "CompanyInfo" },
        { 1834643863, "CustomersDS" },
        { 1834643879, "CustomersView" },
        { 1834643912, "OrderDetailsDS" },
        { 1834643935, "OrderDetails" },
        { 1834644018, "Price must be a number." },
        { 1834644153, "Product" },
        { 1834644175, "EntryEditorForm" },
        { 1834644178, "price" },
        { 1834644195, "Price" },
        { 1834644212, "title" },
        { 1834644251, "Title" },
        { 1834644268, "category" },
        { 1834644275, "Category" },
        { 1834644295, "0" },
        { 1834644299, "*" },
        { 1834644330, "productId" },
        { 1834644347, "Product ID" },
        { 1834644484, "The transaction cannot begin: the connection does not support transactions or is not ready for one." },
        { 1834644645, "dataSet" },
        { 1834644651, "TableAdapterManager has no connection: set its table adapter or its connection." },
        { 1834645188, "Cancel" },
        { 1834645204, "cancel" },
        { 1834645229, "Save" },
        { 1834645241, "okay" },
        { 1834645305, "labelWebsite" },
        { 1834645325, "labelEmail" },
        { 1834645372, "labelFax" },
        { 1834645419, "labelPhone" },
        { 1834645448, "kryptonLabel4" },
        { 1834645487, "kryptonLabel3" },
        { 1834646361, "Customer" },
    };

    /// <summary>
    /// Gets the string of an id.
    /// </summary>
    /// <param name="id">The string's id.</param>
    /// <returns>The string.</returns>
    public static string GetString(int id)
    {
        // The indexer has no fallback: an id that is not in the table throws KeyNotFoundException
        // instead of returning null or an empty string.
        return Strings[id];
    }
}
