/*
 * Edits one voucher held in a SalesSummary object and shows it as a grid of detail lines plus
 * header fields and totals. The parameterless constructor starts an empty voucher in status "Đang
 * sửa". The other constructor queries the stored detail lines into a DataSet, and Load copies them
 * into both the summary's list and the grid. Grid row i and list entry i describe the same line,
 * and every edit or removal addresses the summary by row index. The buttons save through LuuAPM
 * and then ask DatabaseConnection to confirm, cancel or delete, while the summary's status string
 * decides which actions run and which controls are locked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SOLNOTOR
{

	/// <summary>
    /// MuaHang
    /// </summary>
    public sealed class OrderEditorForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
#region - Private Members -
        /// <summary>
        /// Shared by every handler. Its detail list must stay in the same order as the MyData rows,
        /// because all updates pass e.RowIndex straight through to it.
        /// </summary>
        private SalesSummary _nhapApm;
        /// <summary>
        /// Assigned only by the SalesSummary constructor. With the parameterless constructor it
        /// stays null, so Load fills only the supplier list and loads no lines.
        /// </summary>
        private DataSet ds;
        #region - Designer Controls -
        private System.ComponentModel.IContainer components;

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        /// <summary>
        /// Holds the editable line grid. VatTu, Quantity and UnitPrice are typed by the user;
        /// ProductName, DonViTinh and Amount are written back from the summary.
        /// </summary>
        private TabOnEnterGridView MyData;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboNhaCungCap;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker NgayNhapHang;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpNgayThanhToan;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn VatTu;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Quantity;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn DonViTinh;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn XoaVatTu;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtTongSoLuong;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtChietKhau;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPhanTramCK;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtTongCong;
        /// <summary>
        /// Carries error marks for the supplier combo and the two discount text boxes. Grid cells
        /// show their errors through their own ErrorText instead.
        /// </summary>
        private ErrorProvider errorProvider1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnXoaPhieu;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnHuyPhieu;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDong;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnXacNhanPhieu;
        #endregion
		/// <summary>
		/// Supplier list behind cboNhaCungCap, bound through nhacungcapBindingSource to
		/// DANHSACHNCC. It is displayed by TenNCC and valued by MaNCC, and it is filled by the
		/// adapter in Load.
		/// </summary>
		private SOLNOTOR.AllCustomersDS _nhaCungCapDS;
        private BindingSource nhacungcapBindingSource;
        private CustomersTableAdapter nhacungcapTableAdapter;
#endregion

#region - Public Methods -
        // Constructor.
        public OrderEditorForm()
        {
            InitializeComponent();
            // The editing handlers compare against this exact string, so a new voucher starts
            // editable.
            _nhapApm = new SalesSummary();
            _nhapApm.XacDinhThaoTac("Đang sửa");
        }

        // This constructor loads the detail lines of an existing voucher.
        public OrderEditorForm(SalesSummary nd)
        {
            InitializeComponent();
            _nhapApm = nd;
			// The table name "CHITIETAPM" given here is the name Load reads back through
			// ds.Tables, so the two must match. The voucher's status comes from nd unchanged.
			string lenh = "SELECT ct.*,csp.HangSX,vt.DonViTinh FROM CHITIETAPM AS ct LEFT JOIN CungSP AS csp ON ct.SoCungSP=csp.SoCungSP LEFT JOIN VATTU AS vt ON ct.MaVatTu=vt.MaVatTu WHERE SoApm='" + nd.ThamSoAp().ToString() + "'";
            ds = DatabaseConnection.SqlHelper(lenh ,"CHITIETAPM");
        }
        #endregion

        #region - Private methods -

        private void OrderEditorForm_Load(object sender, EventArgs e)
        {
			// Filled before anything else so that setting SelectedValue further down can find a
			// matching MaNCC item.
			nhacungcapTableAdapter.Fill2(_nhaCungCapDS.DANHSACHNCC);
            if (ds != null)
            {
                // stt indexes the grid and the summary list together. It assumes the grid holds no
                // data rows before the loop, so Rows.Add places row n at index n.
                int stt = 0;
                foreach (DataRow dr in ds.Tables["CHITIETAPM"].Rows)
                {
                    ProductRecord apmCT = new ProductRecord();
                    // ThanhTien and SoLuong are parsed as whole numbers and DonGia as a double.
                    // Any exception from these parses propagates out of Load.
                    apmCT.ChenMaVatTu(int.Parse(dr["MaVatTu"].ToString()));
					apmCT.ThemTenVatTu(dr["TenVatTu"].ToString());
                    apmCT.ChenTenDVT(dr["DonViTinh"].ToString());
                    apmCT.ChenThanhTien(int.Parse(dr["ThanhTien"].ToString()));
                    apmCT.ThemDonGia(double.Parse(dr["DonGia"].ToString()));
                    apmCT.ChenSoLuong(int.Parse(dr["SoLuong"].ToString()));
                    // The record is added to the summary before the grid row is filled, so
                    // UpdateOrderDetailsGrid(stt) finds it at index stt.
                    _nhapApm.ThemMoiDong(apmCT);

                    MyData.Rows.Add();
                    MyData.Rows[stt].Cells["VatTu"].Value = apmCT.LayMaVH();
                    MyData.Rows[stt].Cells["Quantity"].Value = apmCT.LaySoLuong();
                    // The column named UnitPrice (header "Thành tiền") holds the line's ThanhTien
                    // value, not a unit price.
                    MyData.Rows[stt].Cells["UnitPrice"].Value = apmCT.LayThanhTien();
                    UpdateOrderDetailsGrid(stt);
                    stt++;
                }

                dtpNgayThanhToan.Value = _nhapApm.NgayThanhToan();
				NgayNhapHang.Value = _nhapApm.NgayNhap();
				cboNhaCungCap.SelectedValue = _nhapApm.MaNCC();
				// Both discount values are read into locals before either text box is set. Setting
				// txtPhanTramCK.Text raises UpdateTotal_Changed, which runs UpdateSub_TotalText.
				// That call parses txtChietKhau while it still holds its old text, for example
				// "0", and would write that value into the summary first.
				int chietKhau = _nhapApm.ChietKhau();
				double phanTramCK = _nhapApm.PhanTramCK();
				txtPhanTramCK.Text = phanTramCK.ToString();
				txtChietKhau.Text = chietKhau.ToString();
				UpdateSub_TotalText();
            }
        }

        private void MyData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The && chain short-circuits, so the confirmation box appears only after the status,
            // row, and column checks pass. The last row is excluded as the grid's new-row slot.
            if (_nhapApm.ThaoTac() == "Đang sửa" //edit mode only
                && e.RowIndex >= 0 //Not column header row
                && e.RowIndex != MyData.Rows.Count - 1 //Not last row
                && (MyData.Columns[e.ColumnIndex]).Name == "XoaVatTu" //Click on Remove Item Cell
                && KryptonMessageBox.Show("Bạn có muốn xóa vật tư, sản phẩm, công việc này khỏi hóa đơn không?", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // The summary entry is removed before the grid row so both lists shift together.
                // Deleting row 1 of 3 makes old row 2 index 1 in both.
                _nhapApm.XoaMotDong(e.RowIndex);
                MyData.Rows.RemoveAt(e.RowIndex);
                UpdateSub_TotalText();
            }
        }

        private void MyData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Branches on the edited column's Name, pushes the parsed value into the summary at
            // the same row index, then refreshes the display cells and totals. Any exception is
            // caught by the outer catch and shown as generic text on the edited cell. This
            // includes a null code cell reaching ToString at 138 or a missing summary entry; in
            // those cases the refresh at 237 does not run.
            DataGridViewColumn column = null;
            try
            {
                column = MyData.Columns[e.ColumnIndex];
                if (column.Name == "VatTu") //Product Code
                {
                    string strMaVatTu = MyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (!String.IsNullOrEmpty(strMaVatTu))
                    {
                        // Single quotes are doubled inside the literal, so the code A'1 becomes
                        // 'A''1'.
                        string lenh = "SELECT * FROM VATTU WHERE MaVatTu='" + strMaVatTu.Replace("'", "''") + "'";
                        DataSet ds1 = DatabaseConnection.SqlHelper(lenh, "VATTU");
                        if (ds1 != null)
                        {
                            DataTable dt = ds1.Tables["VATTU"];
                            // Only exactly one match counts as found; zero or several rows take
                            // the else branch.
                            if (dt.Rows.Count == 1) //Found one Row
                            {
                                int maVH = int.Parse(dt.Rows[0]["MaVatTu"].ToString());
                                string tenVH = dt.Rows[0]["TenVatTu"].ToString();
								double giaNhap = double.Parse(dt.Rows[0]["DonGia"].ToString());
                                // Quantity and UnitPrice are re-read from this row so a code typed
                                // after them keeps them. A null cell counts as 0, and bad text
                                // resets the cell to "0" with the local left at 0.
                                int soLuong = 0;
                                if (MyData.Rows[e.RowIndex].Cells["Quantity"].Value != null) // Validate Quantity
                                {
                                    try
                                    {
                                        soLuong = int.Parse(MyData.Rows[e.RowIndex].Cells["Quantity"].Value.ToString());
                                        MyData.Rows[e.RowIndex].Cells["Quantity"].ErrorText = null;
                                    }
                                    catch (Exception)
                                    {
                                        MyData.Rows[e.RowIndex].Cells["Quantity"].ErrorText = "Số lượng phải là số nguyên";
                                        MyData.Rows[e.RowIndex].Cells["Quantity"].Value = "0"; //Set default to 0
                                    }
                                }

                                //UnitPrice: Validate
                                int thanhTien = 0;
                                if (MyData.Rows[e.RowIndex].Cells["UnitPrice"].Value != null)
                                {
                                    try
                                    {
                                        thanhTien = int.Parse(MyData.Rows[e.RowIndex].Cells["UnitPrice"].Value.ToString());
                                        //Clear error message if any
                                        MyData.Rows[e.RowIndex].Cells["UnitPrice"].ErrorText = null;
                                    }
                                    catch (Exception)
                                    {
                                        MyData.Rows[e.RowIndex].Cells["UnitPrice"].ErrorText = "Thành tiền phải là số ";
                                        MyData.Rows[e.RowIndex].Cells["UnitPrice"].Value = "0";
                                    }
                                }
                                _nhapApm.ThemMot(e.RowIndex, maVH, strMaVatTu, tenVH, soLuong, giaNhap, thanhTien);
                                MyData.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = null;
                            }
                            else
                            {
                                // The summary entry at this index is reset to zeros and empty
                                // strings and the code cell is cleared. The refresh at 237 then
                                // shows a blank name and unit.
                                _nhapApm.ThemMot(e.RowIndex, 0, string.Empty, string.Empty, 0, 0, 0);
                                MyData.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "Vật tư: '" + strMaVatTu + "' không tồn tại";
                                //Reset Code cell
                                MyData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                            }
                        }
                    }
                }
                else if (column.Name == "Quantity") //Quantity column edited
                {
                    //Validate input
                    int soLuongnhap = 0;
                    // The Quantity column's NullValue of "0" only changes the display; Value can
                    // still be null. For example, "3.5" fails int.Parse, the cell becomes "0", and
                    // ThemMotSL receives 0.
                    if (MyData.Rows[e.RowIndex].Cells["Quantity"].Value != null)
                    {
                        try
                        {
                            soLuongnhap = int.Parse(MyData.Rows[e.RowIndex].Cells["Quantity"].Value.ToString());
                            //Clear error message if any
                            MyData.Rows[e.RowIndex].Cells["Quantity"].ErrorText = null;
                        }
                        catch (Exception)
                        {
                            MyData.Rows[e.RowIndex].Cells["Quantity"].ErrorText = "Số lượng phải là số nguyên";
                            MyData.Rows[e.RowIndex].Cells["Quantity"].Value = "0"; //Set default to 0
                        }
                    }

                    _nhapApm.ThemMotSL(e.RowIndex, soLuongnhap);
                }
                else if (column.Name == "UnitPrice") //UnitPrice column edited
                {
                    //Validate input
                    int thanhTien = 0;
                    // Same handling as Quantity. Text such as "12,5" fails int.Parse, so ThemMotTT
                    // receives 0.
                    if (MyData.Rows[e.RowIndex].Cells["UnitPrice"].Value != null)
                    {
                        try
                        {
                            thanhTien = int.Parse(MyData.Rows[e.RowIndex].Cells["UnitPrice"].Value.ToString());
                            //Clear error message if any
                            MyData.Rows[e.RowIndex].Cells["UnitPrice"].ErrorText = null;
                        }
                        catch (Exception)
                        {
                            MyData.Rows[e.RowIndex].Cells["UnitPrice"].ErrorText = "Thành tiền phải là số ";
                            MyData.Rows[e.RowIndex].Cells["UnitPrice"].Value = "0";
                        }
                    }
                    
                    _nhapApm.ThemMotTT(e.RowIndex, thanhTien);
                }
                // Runs for any edited column, not only the three above, and rewrites ProductName,
                // DonViTinh and Amount from the summary.
                UpdateOrderDetailsGrid(e.RowIndex); //Update other unbound cells
                UpdateSub_TotalText(); //Update total amount text
            }
            catch (Exception)
            {
                MyData.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "Có lỗi xảy ra, xin vui lòng kiểm tra lại";
            }
        }
      
        /// <summary>
        /// Requires the summary list to have an entry at intRowIndex; otherwise the indexer throws.
        /// Only the three read-only cells are written, and user-entered cells are left as they are.
        /// </summary>
        private void UpdateOrderDetailsGrid(int intRowIndex)
        {
            //Code cell is already filled. Now update other cells
            List<ProductRecord> lstOrderDetails = _nhapApm.LayDanhSachApmCT();

            ProductRecord orderDetail = lstOrderDetails[intRowIndex];
            MyData.Rows[intRowIndex].Cells["ProductName"].Value = orderDetail.TenVH(); //Product Name
			MyData.Rows[intRowIndex].Cells["DonViTinh"].Value = orderDetail.LayTenDVT();
            MyData.Rows[intRowIndex].Cells["Amount"].Value = orderDetail.LayTongTien();
        }

        private void UpdateSub_TotalText()
        {
            // A discount value is written into the summary only when its text parses. Unparsable
            // text leaves the summary's previous value in place while the totals below are still
            // recomputed.
            if (int.TryParse(txtChietKhau.Text.Trim(), out int chietKhau))
            {
                _nhapApm.GanChietKhau(chietKhau);
            }
            if (double.TryParse(txtPhanTramCK.Text.Trim(), out double phanTramCK))
            {
                _nhapApm.GanPhanTramCK(phanTramCK);
            }
            txtTongSoLuong.Text = _nhapApm.TongSoLuong().ToString(); //showing total only
            txtTongCong.Text = _nhapApm.TinhThanhTien().ToString();  //showing total only
            // Nothing in this form sets these controls back, so once locked they stay locked for
            // the form's lifetime. Load calls this method too, so an already confirmed voucher
            // opens locked. Confirmed leaves btnHuyPhieu enabled, while cancelled also disables
            // it.
            if (_nhapApm.ThaoTac() == "Đã xác nhận")
            {
                MyData.ReadOnly = true;
                txtChietKhau.ReadOnly = true;
                txtPhanTramCK.ReadOnly = true;
                btnXoaPhieu.Enabled = false;
                cboNhaCungCap.Enabled = false;
                dtpNgayThanhToan.Enabled = false;
                NgayNhapHang.Enabled = false;
            }
            if (_nhapApm.ThaoTac() == "Đã hủy")
            {
                MyData.ReadOnly = true;
                txtChietKhau.ReadOnly = true;
                txtPhanTramCK.ReadOnly = true;
                btnHuyPhieu.Enabled = false;
                btnXoaPhieu.Enabled = false;
                cboNhaCungCap.Enabled = false;
                dtpNgayThanhToan.Enabled = false;
                NgayNhapHang.Enabled = false;
            }
        }
        /// <summary>
        /// Empty text is skipped without recomputing or clearing the error. When focus leaves,
        /// txtChietKhau_Leave sets "0", which fires this handler again and recomputes with 0.
        /// </summary>
        private void UpdateSub_TotalText_Changed(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtChietKhau.Text.Trim()))
            {
                try
                {
                    // Parsed only to validate; the result is discarded and UpdateSub_TotalText
                    // parses the text again with TryParse.
                    int.Parse(txtChietKhau.Text.Trim());
                    errorProvider1.SetError(txtChietKhau, string.Empty);
                    UpdateSub_TotalText();
                }
                catch (Exception)
                {
                    //error message
                    errorProvider1.SetError(txtChietKhau, "Số tiền phải là số nguyên");
                }
            }

        }

		private void txtChietKhau_Leave(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(txtChietKhau.Text.Trim()))
			{
				// Keeps the box from staying empty, since an empty box never updates the summary
				// through the TextChanged handler.
				txtChietKhau.Text = "0";
			}
		}
       
        private void UpdateTotal_Changed(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtPhanTramCK.Text.Trim()))
            {
                try
                {
                    // Uses the current culture, so the accepted decimal separator follows the
                    // machine settings, for example "2.5" or "2,5".
                    double.Parse(txtPhanTramCK.Text.Trim());
                    errorProvider1.SetError(txtPhanTramCK, string.Empty);
                    UpdateSub_TotalText();
                }
                catch (Exception)
                {
                    //error message
                    errorProvider1.SetError(txtPhanTramCK, "Phần trăm phải là số");
                }
            }
        }

		private void txtPhanTramCK_Leave(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(txtPhanTramCK.Text.Trim()))
			{
				txtPhanTramCK.Text = "0";
			}
		}

		private bool LuuAPM()
		{
			bool ketQua = false;
			// The supplier is written into the summary first, and the check then reads it back. A
			// value of 0 returns false before the dates are stored or anything is saved.
			_nhapApm.GanMaNCC((int)cboNhaCungCap.SelectedValue);
			if (_nhapApm.MaNCC() == 0)
			{
				errorProvider1.SetError(cboNhaCungCap, "Nhà cung cấp chưa được chọn");
				return ketQua;
			}
			_nhapApm.GanNgayNhap(NgayNhapHang.Value);
			_nhapApm.GanNgayThanhToan(dtpNgayThanhToan.Value);
			// A voucher number of 0 means not yet stored, so it is inserted. If ThemPhieu writes
			// 15 into soApm, GanSoAp(15) sends the next save to CapNhatPhieu. GanSoAp runs even
			// when ThemPhieu returns false.
			if (_nhapApm.ThamSoAp() == 0)
			{
				int soApm = 0;
				ketQua = DatabaseConnection.ThemPhieu(_nhapApm, ref soApm);
				_nhapApm.GanSoAp(soApm);
			}
			else
			{
				ketQua = DatabaseConnection.CapNhatPhieu(_nhapApm);
			}
			return ketQua;
		}

        private void btnXacNhanPhieu_Click(object sender, EventArgs e)
        {
			if (_nhapApm.ThaoTac() == "Đang sửa" && KryptonMessageBox.Show("Bạn có muốn cập nhật phiếu nhập này vào hệ thống không?", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Confirmation is attempted only when the save succeeds and a voucher number
                // exists. The status changes only when all three steps return true.
                if (LuuAPM() //Voucher and its lines saved
                    && _nhapApm.ThamSoAp() != 0 //Voucher ID found
                    && DatabaseConnection.XacNhanPhieu(_nhapApm.ThamSoAp())) //Update successful
                {
                    _nhapApm.XacDinhThaoTac("Đã xác nhận");
					UpdateSub_TotalText();
                }
            }
            // Runs for any status other than "Đang sửa", so a successful confirm opens the report
            // in the same click. Declining or a failed save leaves the status unchanged and shows
            // no report. The dialog is disposed explicitly because a form shown with ShowDialog is
            // not disposed on close.
            if (_nhapApm.ThaoTac() != "Đang sửa")
            {
                ReportForm frm = new ReportForm(_nhapApm);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        private void btnHuy_Click(object sender, EventArgs e)
        {
            if (KryptonMessageBox.Show("Bạn có muốn huy phiếu nhập này ?", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // An unsaved voucher is saved first to obtain a number. If that save fails, the
                // number stays 0 and HuyPhieu is never called.
                if (_nhapApm.ThamSoAp() == 0)
                {
                    LuuAPM();
                }
                if (_nhapApm.ThamSoAp() != 0 //Voucher ID found
                    && DatabaseConnection.HuyPhieu(_nhapApm.ThamSoAp())) //Update successful
                {
                    _nhapApm.XacDinhThaoTac("Đã hủy");
                    UpdateSub_TotalText();
                }
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            bool luuThanhCong = true;
            // Only an editable voucher is saved on close; confirmed or cancelled ones just close.
            // Setting DialogResult closes the modal form, while a failed save keeps it open.
            if (_nhapApm.ThaoTac() == "Đang sửa")
            {
                luuThanhCong = LuuAPM();
            }
            if (!luuThanhCong)
            {
                KryptonMessageBox.Show("Không lưu được phiếu nhập", "Lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnXoaPhieu_Click(object sender, EventArgs e)
        {
            if (KryptonMessageBox.Show("Bạn có muốn xóa phiếu nhập này không?", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // A stored voucher is deleted in the database and the form closes. An unstored one
                // has nothing to delete, so only the in-memory state below is reset.
                if (_nhapApm.ThamSoAp() != 0)
                {
                    if (DatabaseConnection.XoaPhieu(_nhapApm.ThamSoAp()))
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        return;
                    }
                    KryptonMessageBox.Show("Không xóa được phiếu nhập", "Lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // The grid and the summary list are cleared together to keep their indexes
                // aligned.
                MyData.Rows.Clear();
                _nhapApm.XoaDanhSach();
                cboNhaCungCap.SelectedValue = 0;
                NgayNhapHang.Value = DateTime.Now;
                dtpNgayThanhToan.Value = DateTime.Now;
                UpdateSub_TotalText();
            }
        }
        
        #endregion       
        private void cboNhaCungCap_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Only clears the error that LuuAPM sets; selecting supplier 0 leaves any existing
			// error in place.
			if ((int)cboNhaCungCap.SelectedValue != 0) //No error if an item is selected
			{          
				errorProvider1.SetError(cboNhaCungCap, string.Empty);
			}
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, then lets the base form dispose its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - Designer -
        /// <summary>
        /// The column Name strings differ from the field names: dataGridViewTextBoxColumn1 is
        /// "ProductName", dataGridViewTextBoxColumn2 is "UnitPrice" and dataGridViewTextBoxColumn3
        /// is "Amount". The handlers look up cells by these Names, so renaming one breaks those
        /// lookups. This method also wires the grid, text box, button, combo and Load events that
        /// drive the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.MyData = new TabOnEnterGridView();
            this.VatTu = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Quantity = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.DonViTinh = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.XoaVatTu = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboNhaCungCap = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.nhacungcapBindingSource = new BindingSource();
            this._nhaCungCapDS = new SOLNOTOR.AllCustomersDS();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.NgayNhapHang = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dtpNgayThanhToan = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtTongSoLuong = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtChietKhau = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPhanTramCK = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtTongCong = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.errorProvider1 = new ErrorProvider();
            this.btnXacNhanPhieu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDong = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnHuyPhieu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnXoaPhieu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.nhacungcapTableAdapter = new CustomersTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNhaCungCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nhacungcapBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nhaCungCapDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Location = new Point(12, 65);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.MyData);
            this.kryptonGroupBox1.Size = new Size(770, 374);
            this.kryptonGroupBox1.TabIndex = 1;
            this.kryptonGroupBox1.Text = "Chi tiết phiếu nhập";
            this.kryptonGroupBox1.Values.Heading = "Chi tiết phiếu nhập";
            // 
            // MyData
            // 
            this.MyData.AllowUserToDeleteRows = false;
            this.MyData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.MyData.Columns.AddRange(new DataGridViewColumn[] {
            this.VatTu,
            this.dataGridViewTextBoxColumn1,
            this.Quantity,
            this.DonViTinh,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.XoaVatTu});
            this.MyData.Dock = DockStyle.Fill;
            this.MyData.EditMode = DataGridViewEditMode.EditOnEnter;
            this.MyData.Location = new Point(0, 0);
            this.MyData.MultiSelect = false;
            this.MyData.Name = "MyData";
            this.MyData.Size = new Size(766, 350);
            this.MyData.TabIndex = 0;
            this.MyData.CellContentClick += new DataGridViewCellEventHandler(this.MyData_CellContentClick);
            this.MyData.CellEndEdit += new DataGridViewCellEventHandler(this.MyData_CellEndEdit);
            // 
            // VatTu
            // 
            this.VatTu.HeaderText = "Mã vật tư";
            this.VatTu.MinimumWidth = 100;
            this.VatTu.Name = "VatTu";
            this.VatTu.Resizable = DataGridViewTriState.True;
            this.VatTu.Width = 100;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Tên vật tư";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 220;
            this.dataGridViewTextBoxColumn1.Name = "ProductName";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.Width = 220;
            // 
            // Quantity
            // 
            dataGridViewCellStyle1.NullValue = "0";
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.Quantity.HeaderText = "ThanhTien";
            this.Quantity.MinimumWidth = 75;
            this.Quantity.Name = "Quantity";
            this.Quantity.Resizable = DataGridViewTriState.True;
            this.Quantity.Width = 75;
            // 
            // DonViTinh
            // 
            this.DonViTinh.HeaderText = "Đơn vị tính";
            this.DonViTinh.MinimumWidth = 80;
            this.DonViTinh.Name = "DonViTinh";
            this.DonViTinh.ReadOnly = true;
            this.DonViTinh.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.NullValue = "0";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Thành tiền";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn2.Name = "UnitPrice";
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Tổng tiền";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 95;
            this.dataGridViewTextBoxColumn3.Name = "Amount";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.Width = 95;
            // 
            // XoaVatTu
            // 
            this.XoaVatTu.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.XoaVatTu.HeaderText = "Xóa";
            this.XoaVatTu.MinimumWidth = 75;
            this.XoaVatTu.Name = "XoaVatTu";
            this.XoaVatTu.Resizable = DataGridViewTriState.True;
            this.XoaVatTu.Text = "Xóa";
            this.XoaVatTu.UseColumnTextForButtonValue = true;
            this.XoaVatTu.Width = 75;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new Point(15, 13);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new Size(63, 20);
            this.kryptonLabel7.TabIndex = 2;
            this.kryptonLabel7.Values.Text = "Nhà cung cấp";
            // 
            // cboNhaCungCap
            // 
            this.cboNhaCungCap.DataSource = this.nhacungcapBindingSource;
            this.cboNhaCungCap.DisplayMember = "TenNCC";
            this.cboNhaCungCap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNhaCungCap.DropDownWidth = 192;
            this.cboNhaCungCap.Location = new Point(84, 12);
            this.cboNhaCungCap.Name = "cboNhaCungCap";
            this.cboNhaCungCap.Size = new Size(286, 21);
            this.cboNhaCungCap.StateDisabled.ComboBox.Back.Color1 = Color.White;
            this.cboNhaCungCap.TabIndex = 3;
            this.cboNhaCungCap.ValueMember = "MaNCC";
            this.cboNhaCungCap.SelectedIndexChanged += new EventHandler(this.cboNhaCungCap_SelectedIndexChanged);
            // 
            // nhacungcapBindingSource
            // 
            this.nhacungcapBindingSource.DataMember = "DANHSACHNCC";
            this.nhacungcapBindingSource.DataSource = this._nhaCungCapDS;
            // 
            // _nhaCungCapDS
            // 
            this._nhaCungCapDS.DataSetName = "AllCustomersDS";
            this._nhaCungCapDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new Point(471, 13);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new Size(71, 20);
            this.kryptonLabel8.TabIndex = 4;
            this.kryptonLabel8.Values.Text = "Ngày nhập";
            // 
            // NgayNhapHang
            // 
            this.NgayNhapHang.Location = new Point(548, 12);
            this.NgayNhapHang.Name = "NgayNhapHang";
            this.NgayNhapHang.Size = new Size(232, 21);
            this.NgayNhapHang.StateDisabled.Back.Color1 = Color.White;
            this.NgayNhapHang.TabIndex = 5;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new Point(480, 39);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new Size(62, 20);
            this.kryptonLabel9.TabIndex = 6;
            this.kryptonLabel9.Values.Text = "Thanh toán";
            // 
            // dtpNgayThanhToan
            // 
            this.dtpNgayThanhToan.Location = new Point(548, 39);
            this.dtpNgayThanhToan.Name = "dtpNgayThanhToan";
            this.dtpNgayThanhToan.Size = new Size(232, 21);
            this.dtpNgayThanhToan.StateDisabled.Back.Color1 = Color.White;
            this.dtpNgayThanhToan.TabIndex = 7;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(488, 452);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(70, 20);
            this.kryptonLabel2.TabIndex = 8;
            this.kryptonLabel2.Values.ExtraText = ":";
            this.kryptonLabel2.Values.Text = "Tổng số lượng";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new Point(493, 478);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(65, 20);
            this.kryptonLabel3.TabIndex = 9;
            this.kryptonLabel3.Values.ExtraText = ":";
            this.kryptonLabel3.Values.Text = "Chiết khấu";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new Point(501, 504);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(57, 20);
            this.kryptonLabel4.TabIndex = 10;
            this.kryptonLabel4.Values.ExtraText = ":";
            this.kryptonLabel4.Values.Text = "Phần trăm";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new Point(512, 530);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(46, 20);
            this.kryptonLabel5.TabIndex = 11;
            this.kryptonLabel5.Values.ExtraText = ":";
            this.kryptonLabel5.Values.Text = "Tổng cộng";
            // 
            // txtTongSoLuong
            // 
            this.txtTongSoLuong.Location = new Point(564, 452);
            this.txtTongSoLuong.Name = "txtTongSoLuong";
            this.txtTongSoLuong.ReadOnly = true;
            this.txtTongSoLuong.Size = new Size(189, 20);
            this.txtTongSoLuong.TabIndex = 12;
            this.txtTongSoLuong.Text = "0";
            this.txtTongSoLuong.TextAlign = HorizontalAlignment.Right;
            // 
            // txtChietKhau
            // 
            this.txtChietKhau.Location = new Point(564, 478);
            this.txtChietKhau.Name = "txtChietKhau";
            this.txtChietKhau.Size = new Size(189, 20);
            this.txtChietKhau.TabIndex = 13;
            this.txtChietKhau.Text = "0";
            this.txtChietKhau.TextAlign = HorizontalAlignment.Right;
            this.txtChietKhau.TextChanged += new EventHandler(this.UpdateSub_TotalText_Changed);
            this.txtChietKhau.Leave += new EventHandler(this.txtChietKhau_Leave);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new Point(759, 478);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new Size(21, 20);
            this.kryptonLabel6.TabIndex = 14;
            this.kryptonLabel6.Values.Text = "%";
            // 
            // txtPhanTramCK
            // 
            this.txtPhanTramCK.Location = new Point(564, 504);
            this.txtPhanTramCK.Name = "txtPhanTramCK";
            this.txtPhanTramCK.Size = new Size(189, 20);
            this.txtPhanTramCK.TabIndex = 15;
            this.txtPhanTramCK.Text = "0";
            this.txtPhanTramCK.TextAlign = HorizontalAlignment.Right;
            this.txtPhanTramCK.TextChanged += new EventHandler(this.UpdateTotal_Changed);
            this.txtPhanTramCK.Leave += new EventHandler(this.txtPhanTramCK_Leave);
            // 
            // txtTongCong
            // 
            this.txtTongCong.Location = new Point(564, 530);
            this.txtTongCong.Name = "txtTongCong";
            this.txtTongCong.ReadOnly = true;
            this.txtTongCong.Size = new Size(189, 20);
            this.txtTongCong.TabIndex = 16;
            this.txtTongCong.Text = "0";
            this.txtTongCong.TextAlign = HorizontalAlignment.Right;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnXacNhanPhieu
            // 
            this.btnXacNhanPhieu.AutoSize = true;
            this.btnXacNhanPhieu.Location = new Point(12, 539);
            this.btnXacNhanPhieu.Name = "btnXacNhanPhieu";
            this.btnXacNhanPhieu.Size = new Size(97, 25);
            this.btnXacNhanPhieu.TabIndex = 17;
            this.btnXacNhanPhieu.Values.Text = "Xác nhận phiếu";
            this.btnXacNhanPhieu.Click += new EventHandler(this.btnXacNhanPhieu_Click);
            // 
            // btnDong
            // 
            this.btnDong.AutoSize = true;
            this.btnDong.Location = new Point(340, 539);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(97, 25);
            this.btnDong.TabIndex = 20;
            this.btnDong.Values.Text = "Đóng";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // btnHuyPhieu
            // 
            this.btnHuyPhieu.AutoSize = true;
            this.btnHuyPhieu.Location = new Point(115, 539);
            this.btnHuyPhieu.Name = "btnHuyPhieu";
            this.btnHuyPhieu.Size = new Size(117, 25);
            this.btnHuyPhieu.TabIndex = 18;
            this.btnHuyPhieu.Values.Text = "Hủy phiếu";
            this.btnHuyPhieu.Click += new EventHandler(this.btnHuy_Click);
            // 
            // btnXoaPhieu
            // 
            this.btnXoaPhieu.Location = new Point(238, 539);
            this.btnXoaPhieu.Name = "btnXoaPhieu";
            this.btnXoaPhieu.Size = new Size(96, 25);
            this.btnXoaPhieu.TabIndex = 19;
            this.btnXoaPhieu.Values.Text = "Xóa phiếu";
            this.btnXoaPhieu.Click += new EventHandler(this.btnXoaPhieu_Click);
            // 
            // nhacungcapTableAdapter
            // 
            this.nhacungcapTableAdapter.SetClearBeforeFill(true);
            // 
            // OrderEditorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(794, 576);
            this.Controls.Add(this.btnXoaPhieu);
            this.Controls.Add(this.btnHuyPhieu);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnXacNhanPhieu);
            this.Controls.Add(this.txtTongCong);
            this.Controls.Add(this.txtPhanTramCK);
            this.Controls.Add(this.kryptonLabel6);
            this.Controls.Add(this.txtChietKhau);
            this.Controls.Add(this.txtTongSoLuong);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.dtpNgayThanhToan);
            this.Controls.Add(this.kryptonLabel9);
            this.Controls.Add(this.NgayNhapHang);
            this.Controls.Add(this.kryptonLabel8);
            this.Controls.Add(this.cboNhaCungCap);
            this.Controls.Add(this.kryptonLabel7);
            this.Controls.Add(this.kryptonGroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "OrderEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Phiếu nhập hàng";
            this.TextExtra = string.Empty;
            this.Load += new EventHandler(this.OrderEditorForm_Load);
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MyData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNhaCungCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nhacungcapBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nhaCungCapDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
