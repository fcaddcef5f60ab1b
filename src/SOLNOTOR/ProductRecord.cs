/// <summary>
/// A product, and a line of a sale voucher that sells it.
/// </summary>
public sealed class ProductRecord
{
    /// <summary>
    /// These three values have no properties and are reached only through the Chen and Lay methods.
    /// </summary>
    private string tenDVT;
    private int soLuong;
    private int thanhTien;

    /// <summary>
    /// Initializes a new instance of the ProductRecord class.
    /// </summary>
    public ProductRecord()
    {
    }

    /// <summary>
    /// Initializes a new instance of the ProductRecord class for a stored product.
    /// </summary>
    /// <param name="id">The product's id.</param>
    public ProductRecord(int id)
    {
        this.Id = id;
    }

    /// <summary>Gets or sets the product's id.</summary>
    public int Id { get; set; }

    /// <summary>Gets or sets the product's category.</summary>
    public string Category { get; set; }

    /// <summary>Gets or sets the product's title.</summary>
    public string Title { get; set; }

    /// <summary>Gets or sets the product's price.</summary>
    public double Price { get; set; }

    /// <summary>
    /// Sets the product of the line.
    /// </summary>
    /// <param name="maVatTu">The product's id.</param>
    public void ChenMaVatTu(int maVatTu)
    {
        // This writes the same Id the property exposes, so the two ways of reading it always
        // agree.
        this.Id = maVatTu;
    }

    /// <summary>
    /// Gets the product of the line.
    /// </summary>
    /// <returns>The product's id.</returns>
    public int LayMaVH()
    {
        return this.Id;
    }

    /// <summary>
    /// Sets the product's title on the line.
    /// </summary>
    /// <param name="tenVatTu">The title.</param>
    public void ThemTenVatTu(string tenVatTu)
    {
        // This is the same storage as Title, and ThemDonGia below writes Price.
        this.Title = tenVatTu;
    }

    /// <summary>
    /// Gets the product's title on the line.
    /// </summary>
    /// <returns>The title.</returns>
    public string TenVH()
    {
        return this.Title;
    }

    /// <summary>
    /// Sets the product's price on the line.
    /// </summary>
    /// <param name="donGia">The price.</param>
    public void ThemDonGia(double donGia)
    {
        this.Price = donGia;
    }

    /// <summary>
    /// Sets the name of the unit the product is sold in.
    /// </summary>
    /// <param name="tenDVT">The unit name.</param>
    public void ChenTenDVT(string tenDVT)
    {
        this.tenDVT = tenDVT;
    }

    /// <summary>
    /// Gets the name of the unit the product is sold in.
    /// </summary>
    /// <returns>The unit name.</returns>
    public string LayTenDVT()
    {
        return this.tenDVT;
    }

    /// <summary>
    /// Sets the quantity of the line.
    /// </summary>
    /// <param name="soLuong">The quantity.</param>
    public void ChenSoLuong(int soLuong)
    {
        this.soLuong = soLuong;
    }

    /// <summary>
    /// Gets the quantity of the line.
    /// </summary>
    /// <returns>The quantity.</returns>
    public int LaySoLuong()
    {
        return this.soLuong;
    }

    /// <summary>
    /// Sets the amount of one unit on the line.
    /// </summary>
    /// <param name="thanhTien">The amount.</param>
    public void ChenThanhTien(int thanhTien)
    {
        // This amount is kept apart from Price; setting one never changes the other.
        this.thanhTien = thanhTien;
    }

    /// <summary>
    /// Gets the amount of one unit on the line.
    /// </summary>
    /// <returns>The amount.</returns>
    public int LayThanhTien()
    {
        return this.thanhTien;
    }

    /// <summary>
    /// Gets the total of the line: its quantity times its amount.
    /// </summary>
    /// <returns>The line's total.</returns>
    public long LayTongTien()
    {
        // The cast comes before the multiply so the int product cannot overflow: 100000 × 50000 =
        // 5,000,000,000, above int.MaxValue (2,147,483,647), which would wrap if cast afterwards.
        return (long)this.soLuong * this.thanhTien;
    }
}
