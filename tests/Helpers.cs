using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test on the database stand-in, emptied before each test but for the company info row.
/// </summary>
public abstract class DatabaseTest : IDisposable
{
    /// <summary>
    /// Empties the database.
    /// </summary>
    protected DatabaseTest()
    {
        // The company info row is reset rather than deleted. Line rows go before sales, and sales
        // before products and customers. Parallel runs are off for the assembly because every test
        // shares this database.
        Db.Execute("DELETE FROM [CHITIETAPM]; DELETE FROM [Sales]; DELETE FROM [Products]; DELETE FROM [Customers]; UPDATE [CompanyInfo] SET [CompanyName] = 'SOLNOTOR', [Address] = '', [Phone] = '', [Email] = ''");
    }

    /// <summary>
    /// Stops the waiting answers and closes the windows the test opened.
    /// </summary>
    public void Dispose()
    {
        // Pending timers are stopped first, so that an unused When cannot act on a disposed form
        // or in the next test.
        Ui.StopWaiting();
        // ToList takes a copy, because disposing a form removes it from OpenForms while the loop
        // runs.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
    }
}

/// <summary>
/// Reads and writes the database stand-in for a test's setup and checks.
/// </summary>
internal static class Db
{
    /// <summary>Runs a command.</summary>
    public static void Execute(string sql)
    {
        // ExecuteScalar also runs statements that return no rows. Its result is dropped here.
        Scalar(sql);
    }

    /// <summary>Runs a query and returns its first value.</summary>
    public static object Scalar(string sql)
    {
        using (var connection = new MySqlConnection(DatabaseConnection.ConnectionString))
        using (var command = new MySqlCommand(sql, connection))
        {
            connection.Open();
            // COUNT comes back as a long, so callers compare against 0L. An empty result gives
            // null.
            return command.ExecuteScalar();
        }
    }

    /// <summary>Adds a product through the program and returns its id.</summary>
    public static int Product(string category, string title, double price)
    {
        Assert.True(DatabaseConnection.AddProduct(new ProductRecord { Category = category, Title = title, Price = price }));
        // The new id is taken as the highest one. This relies on ids ascending and on no other
        // writer.
        return Convert.ToInt32(Scalar("SELECT MAX([ProductID]) FROM [Products]"));
    }

    /// <summary>Adds a customer through the program and returns its id.</summary>
    public static int Customer(string name)
    {
        var customer = new CustomerRecord { Name = name, Phone = "1234", Mobile = "0900", Email = name + "@example.com", Address = "1 " + name + " Street", Country = "Vietnam", City = "Hue" };
        Assert.True(DatabaseConnection.AddCustomer(customer));
        return Convert.ToInt32(Scalar("SELECT MAX([CustomerID]) FROM [Customers]"));
    }

    /// <summary>Saves a voucher through the program: a discount, then lines of product, title, quantity and amount.</summary>
    public static int Sale(int customer, DateTime date, int discount, params object[] lines)
    {
        var sale = new SalesSummary();
        sale.XacDinhThaoTac("Đang sửa");
        sale.GanMaNCC(customer);
        sale.GanNgayNhap(date);
        sale.GanChietKhau(discount);
        // Lines come in fours: product id, title, quantity and amount. For example, 8 values make
        // rows 0 and 1, each with a price of 0.
        for (int i = 0; i < lines.Length; i += 4)
        {
            sale.ThemMot(i / 4, (int)lines[i], lines[i].ToString(), (string)lines[i + 1], (int)lines[i + 2], 0, (int)lines[i + 3]);
        }

        int id = 0;
        Assert.True(DatabaseConnection.ThemPhieu(sale, ref id));
        return id;
    }
}

/// <summary>
/// Drives the program's windows through their own handlers.
/// </summary>
internal static class Ui
{
    /// <summary>
    /// NonPublic is included because designer fields and event handlers are private.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private static readonly List<Timer> Waiting = new List<Timer>();

    /// <summary>Shows a window, which runs its Load handler.</summary>
    public static T Open<T>(T form)
        where T : Form
    {
        form.Show();
        // DoEvents processes the pending messages, so that Load has run before the test goes on.
        Application.DoEvents();
        return form;
    }

    /// <summary>Gets a field of a window.</summary>
    public static T Get<T>(object owner, string field)
    {
        // An unknown field name makes GetField return null, and the call then throws
        // NullReferenceException.
        return (T)owner.GetType().GetField(field, Members).GetValue(owner);
    }

    /// <summary>Runs a handler of a window as its control's event would.</summary>
    public static void Click(object owner, string handler, EventArgs e = null)
    {
        try
        {
            // Handlers get a null sender, so a handler that reads its sender cannot be driven this
            // way.
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, e ?? EventArgs.Empty });
        }
        catch (TargetInvocationException ex)
        {
            // The inner exception is rethrown with its stack, so Assert.Throws sees the handler's
            // own exception type.
            ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
        }
    }

    /// <summary>Acts on the next window of a type once it is shown, and cancels it if the act left it open.</summary>
    public static void When<T>(Action<T> act)
        where T : Form
    {
        When(form => form is T, form => act((T)form));
    }

    /// <summary>Answers the next message box; the list receives its caption and text.</summary>
    public static List<string> Answer(DialogResult result)
    {
        var said = new List<string>();
        // The window is matched by its type name because the test does not reference that type.
        When(form => form.GetType().Name == "MessageBoxForm", form =>
        {
            said.Add(form.Text);
            said.Add(Get<string>(form, "msgbox_text"));
            form.DialogResult = result;
        });
        return said;
    }

    /// <summary>Stops waiting for windows.</summary>
    public static void StopWaiting()
    {
        Waiting.ForEach(timer => timer.Dispose());
        Waiting.Clear();
    }

    /// <summary>Gets the values of columns of a grid's rows, joined by "|".</summary>
    public static List<string> Rows(DataGridView grid, params string[] columns)
    {
        // The new-row placeholder is skipped. Invariant culture keeps 12.5 written with a dot.
        return grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
            .Select(row => string.Join("|", columns.Select(column => Convert.ToString(row.Cells[column].Value, CultureInfo.InvariantCulture)))).ToList();
    }

    /// <summary>Selects the grid's row whose column holds a value.</summary>
    public static void Select(DataGridView grid, string column, object value)
    {
        grid.ClearSelection();
        // Single throws unless exactly one row matches. Equals compares boxed values, so the
        // value's type must match the cell's.
        grid.Rows.Cast<DataGridViewRow>().Single(row => Equals(row.Cells[column].Value, value)).Selected = true;
    }

    /// <summary>Acts on the next shown window that matches.</summary>
    private static void When(Func<Form, bool> match, Action<Form> act)
    {
        // A WinForms Timer ticks on the UI thread, so it still fires inside the modal loop that
        // the test's click started.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // The most recently opened visible match is taken.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Visible && match(open));
            if (form == null)
            {
                return;
            }

            // The timer stops before acting, so a modal window opened by the act cannot tick it
            // again.
            timer.Stop();
            act(form);
            // Cancelling ends ShowDialog, so the blocked Click in the test returns.
            if (form.Modal && form.DialogResult == DialogResult.None)
            {
                form.DialogResult = DialogResult.Cancel;
            }
        };
        Waiting.Add(timer);
        timer.Start();
    }
}
