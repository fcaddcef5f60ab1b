using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A sale, edited as a voucher: its customer, dates, lines, discount, percent and status.
/// </summary>
public sealed class SalesSummary
{
    /// <summary>
    /// The index in this list is the grid row. LayDong pads it with empty lines, and XoaMotDong
    /// shifts every later line up one row.
    /// </summary>
    private readonly List<ProductRecord> danhSach = new List<ProductRecord>();
    private int soAp;
    private string thaoTac;
    private int chietKhau;
    private double phanTramCK;

    /// <summary>
    /// Initializes a new instance of the SalesSummary class for a new voucher.
    /// </summary>
    public SalesSummary()
    {
    }

    /// <summary>
    /// Initializes a new instance of the SalesSummary class for a stored sale.
    /// </summary>
    /// <param name="saleId">The sale's number.</param>
    public SalesSummary(int saleId)
    {
        // A nonzero number marks a stored sale. The parameterless constructor leaves it 0, which
        // means unsaved.
        this.soAp = saleId;
    }

    /// <summary>Gets or sets the customer's id.</summary>
    public int CustomerId { get; set; }

    /// <summary>Gets or sets the date of the sale.</summary>
    public DateTime SaleDate { get; set; } = DateTime.Now;

    /// <summary>Gets or sets the date of the order, the date of the sale.</summary>
    public DateTime OrderDate
    {
        // OrderDate has no field of its own, so setting it also changes SaleDate, and the reverse.
        get
        {
            return this.SaleDate;
        }

        set
        {
            this.SaleDate = value;
        }
    }

    /// <summary>Gets or sets the date of delivery and payment.</summary>
    public DateTime DeliveryDate { get; set; } = DateTime.Now;

    /// <summary>Gets or sets the titles of the products sold, as the sales list shows them.</summary>
    public string ProductTitle { get; set; }

    /// <summary>Gets or sets the stored total of the sale.</summary>
    public double ProductPrice { get; set; }

    /// <summary>Gets or sets the stored quantity of the sale.</summary>
    public int Qty { get; set; }

    /// <summary>Gets the sale's number, 0 while it is not saved.</summary>
    /// <returns>The number.</returns>
    public int ThamSoAp()
    {
        // This is 0 until the constructor or GanSoAp sets it.
        return this.soAp;
    }

    /// <summary>Sets the sale's number.</summary>
    /// <param name="soAp">The number.</param>
    public void GanSoAp(int soAp)
    {
        this.soAp = soAp;
    }

    /// <summary>Gets the customer's id.</summary>
    /// <returns>The id, 0 when none is chosen.</returns>
    public int MaNCC()
    {
        return this.CustomerId;
    }

    /// <summary>Sets the customer's id.</summary>
    /// <param name="maNCC">The id.</param>
    public void GanMaNCC(int maNCC)
    {
        this.CustomerId = maNCC;
    }

    /// <summary>Gets the date of the sale.</summary>
    /// <returns>The date.</returns>
    public DateTime NgayNhap()
    {
        return this.SaleDate;
    }

    /// <summary>Sets the date of the sale.</summary>
    /// <param name="ngayNhap">The date.</param>
    public void GanNgayNhap(DateTime ngayNhap)
    {
        this.SaleDate = ngayNhap;
    }

    /// <summary>Gets the date of payment.</summary>
    /// <returns>The date.</returns>
    public DateTime NgayThanhToan()
    {
        return this.DeliveryDate;
    }

    /// <summary>Sets the date of payment.</summary>
    /// <param name="ngayThanhToan">The date.</param>
    public void GanNgayThanhToan(DateTime ngayThanhToan)
    {
        this.DeliveryDate = ngayThanhToan;
    }

    /// <summary>Gets the voucher's status: "Đang sửa", "Đã xác nhận" or "Đã hủy".</summary>
    /// <returns>The status.</returns>
    public string ThaoTac()
    {
        // This is null until XacDinhThaoTac is called. Nothing here checks the value against the
        // three statuses.
        return this.thaoTac;
    }

    /// <summary>Sets the voucher's status.</summary>
    /// <param name="thaoTac">The status.</param>
    public void XacDinhThaoTac(string thaoTac)
    {
        this.thaoTac = thaoTac;
    }

    /// <summary>Gets the discount taken off the total.</summary>
    /// <returns>The discount.</returns>
    public int ChietKhau()
    {
        return this.chietKhau;
    }

    /// <summary>Sets the discount taken off the total.</summary>
    /// <param name="chietKhau">The discount.</param>
    public void GanChietKhau(int chietKhau)
    {
        this.chietKhau = chietKhau;
    }

    /// <summary>Gets the percent taken off the lines' total.</summary>
    /// <returns>The percent.</returns>
    public double PhanTramCK()
    {
        return this.phanTramCK;
    }

    /// <summary>Sets the percent taken off the lines' total.</summary>
    /// <param name="phanTramCK">The percent.</param>
    public void GanPhanTramCK(double phanTramCK)
    {
        this.phanTramCK = phanTramCK;
    }

    /// <summary>Gets the lines of the voucher, in the order of the grid's rows.</summary>
    /// <returns>The lines.</returns>
    public List<ProductRecord> LayDanhSachApmCT()
    {
        return this.danhSach;
    }

    /// <summary>Adds a line at the end.</summary>
    /// <param name="dong">The line.</param>
    public void ThemMoiDong(ProductRecord dong)
    {
        this.danhSach.Add(dong);
    }

    /// <summary>Removes a line.</summary>
    /// <param name="chiSo">The line's row.</param>
    public void XoaMotDong(int chiSo)
    {
        // A row at or past the end is ignored. A negative row passes this check, and RemoveAt then
        // throws ArgumentOutOfRangeException.
        if (chiSo < this.danhSach.Count)
        {
            this.danhSach.RemoveAt(chiSo);
        }
    }

    /// <summary>Removes all lines.</summary>
    public void XoaDanhSach()
    {
        this.danhSach.Clear();
    }

    /// <summary>Sets the product, quantity and amount of a line.</summary>
    /// <param name="chiSo">The line's row.</param>
    /// <param name="maVH">The product's id, 0 for none.</param>
    /// <param name="maVatTu">The product's id as typed.</param>
    /// <param name="tenVH">The product's title.</param>
    /// <param name="soLuong">The quantity.</param>
    /// <param name="giaNhap">The product's price.</param>
    /// <param name="thanhTien">The amount of one unit.</param>
    public void ThemMot(int chiSo, int maVH, string maVatTu, string tenVH, int soLuong, double giaNhap, int thanhTien)
    {
        // Writing to a row past the end first adds empty lines up to it. For example, row 2 on a
        // one-line voucher adds rows 1 and 2.
        ProductRecord dong = this.LayDong(chiSo);
        dong.ChenMaVatTu(maVH);
        dong.ThemTenVatTu(tenVH);
        dong.ChenSoLuong(soLuong);
        dong.ThemDonGia(giaNhap);
        dong.ChenThanhTien(thanhTien);
    }

    /// <summary>Sets the quantity of a line.</summary>
    /// <param name="chiSo">The line's row.</param>
    /// <param name="soLuong">The quantity.</param>
    public void ThemMotSL(int chiSo, int soLuong)
    {
        // This pads with empty lines like ThemMot does. The padded lines count in TongSoLuong.
        this.LayDong(chiSo).ChenSoLuong(soLuong);
    }

    /// <summary>Sets the amount of one unit on a line.</summary>
    /// <param name="chiSo">The line's row.</param>
    /// <param name="thanhTien">The amount.</param>
    public void ThemMotTT(int chiSo, int thanhTien)
    {
        this.LayDong(chiSo).ChenThanhTien(thanhTien);
    }

    /// <summary>Gets the quantity of all lines.</summary>
    /// <returns>The total quantity.</returns>
    public int TongSoLuong()
    {
        // An empty voucher gives 0. Enumerable.Sum over int is checked, so a total past
        // int.MaxValue throws OverflowException.
        return this.danhSach.Sum(dong => dong.LaySoLuong());
    }

    /// <summary>Gets the total: the lines' totals less the percent, less the discount.</summary>
    /// <returns>The total.</returns>
    public double TinhThanhTien()
    {
        // The percent is taken off before the discount. phanTramCK is a double, so 10 divides to
        // 0.1. For example, lines totalling 50 with 10 percent and a discount of 0 give 50 * 0.9 -
        // 0 = 45.
        long tong = this.danhSach.Sum(dong => dong.LayTongTien());
        return (tong * (1 - (this.phanTramCK / 100))) - this.chietKhau;
    }

    /// <summary>Gets the line of a row, adding empty lines up to it.</summary>
    /// <param name="chiSo">The line's row.</param>
    /// <returns>The line.</returns>
    private ProductRecord LayDong(int chiSo)
    {
        // A negative row skips this loop, and the indexer then throws ArgumentOutOfRangeException.
        while (this.danhSach.Count <= chiSo)
        {
            this.danhSach.Add(new ProductRecord());
        }

        return this.danhSach[chiSo];
    }
}
