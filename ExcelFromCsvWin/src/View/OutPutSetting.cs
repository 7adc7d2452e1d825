/*
 * Edits the table that maps record fields to workbook cells and saves it as a settings file. On
 * load the grid is bound to a copy of the saved table, or to a new table with one blank row when
 * none is read. Cell validation requires whole numbers within limits and positive column and row
 * values, and fills the letter column from the column number. Row validation rejects a second row
 * with the same column and row. Adding and deleting rows renumber the hidden INDEX, which the
 * duplicate check uses to skip the row itself. Registering commits the edit, refuses blank rows,
 * writes the file and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ExcelFromCsvLib.BaseWinControls;
using ExcelFromCsvLib;
using System.Data;

namespace ExcelFromCsvWin.View
{
	/// <summary>
	/// 出力設定を編集するフォームです。
	/// </summary>
	public partial class OutPutSetting : BForm
	{
		#region 定数
		//列情報
		private const int COL_NO = 0;
		/// <summary>
		/// Positions follow the designer column order (列, 列(英字), 行, 取得順, hidden INDEX);
		/// CheckSearchOutput compares them with e.ColumnIndex, so reordering the designer columns
		/// changes which limit applies to which column.
		/// </summary>
		private const int COL_EXCEL_COL = 1;
		private const int COL_ROW = 2;
		private const int COL_DATA_IN_ORDER = 3;
		private const int COL_INDEX_ID = 4;

		//列最大値
		private const int MAX_COL = 256;
		//行最大値
		private const int MAX_ROW = 65536;
		//取得順最大値
		private const int MAX_GET_DATA = 45;

		/// <summary>
		/// DataTable column names; they must equal the grid columns' DataPropertyName, and the
		/// Select filters in CheckDuplication and CheckEmptyRow spell the same names literally.
		/// </summary>
		private const string COL = "COL";
		private const string EXCEL_COL = "EXCEL_COL";
		private const string ROW = "ROW";
		private const string ORDER = "ORDER";
		private const string INDEX = "INDEX";
		/// <summary>
		/// When one of these buttons has focus, both validating handlers return early, so the user
		/// can close the form or delete a row that still holds invalid input.
		/// </summary>
		private const string BTNCLOSE = "btnClose";
		private const string BTNDELROW = "btnDelRow";

		#endregion

		#region 独自メソッド
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OutPutSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#endregion
		#region イベントメソッド
		/// <summary>
		/// フォームロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OutPutSetting_Load(object sender, EventArgs e)
		{
			// Any failure while reading or building the table is rethrown with a Japanese message
			// and the original as inner exception.
			try
			{
				//画面情報取得
				LoadFormInfo();
			}
			catch (Exception ex)
			{
				throw new Exception("フォームの読込みに失敗しました。", ex);
			}
		}

		/// <summary>
		/// 値チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvLayout_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Checks run in this order and stop at the first failure, which sets e.Cancel so focus
			// stays in the cell: blank passes, then the whole-number test, then the column's upper
			// limit, then the above-zero rule for 列 and 行. Example: 300 in 列 fails the 256 limit;
			// 0 in 行 passes the limit but fails the above-zero rule.
			try
			{
				//閉じる・行の削除ボタン押下時はチェックしない
				if(this.ActiveControl == null || this.ActiveControl.Name == BTNCLOSE || this.ActiveControl.Name == BTNDELROW)
				{
					return;
				}

				//Excel列は処理しない
				if (e.ColumnIndex == this.dgvLayout.Columns[this.clmTxtExcelCol.Name].Index)
				{
					// The letter column is read-only and is written by this handler, so it needs
					// no check.
					return;
				}

				//ヘッダ行以外の場合
				if (e.RowIndex >= 0)
				{
					//ブランクチェック
					if (e.FormattedValue.ToString() == string.Empty)
					{
						// Blank passes here; a row left blank in all three fields is refused only
						// when registering, through CheckEmptyRow.
						return;
					}

					//半角整数チェック
					if (!Util.IsNumber(e.FormattedValue.ToString()))
					{
						MessageBox.Show("半角の整数しか入力できません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
						return;
					}

					//最大値チェック
					string strResult = CheckSearchOutput(e.ColumnIndex, int.Parse(e.FormattedValue.ToString()));
					if (strResult != string.Empty)
					{
						//エラーが検出されたら終了
						MessageBox.Show(strResult, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
						return;
					}

					//列・行の場合は0や負数はNG
					if (e.ColumnIndex == this.dgvLayout.Columns[this.clmTxtCol.Name].Index ||
						e.ColumnIndex == this.dgvLayout.Columns[this.clmTxtRow.Name].Index)
					{
						if (Convert.ToInt32(e.FormattedValue) <= 0)
						{
							string strErrHeader = (e.ColumnIndex == this.dgvLayout.Columns[this.clmTxtCol.Name].Index)
								? "列" : "行";
							MessageBox.Show(strErrHeader + "には1以上の値が設定可能です。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
							return;
						}
					}

					//行編集後に、excel列のアルファベット値を設定
					if (e.ColumnIndex == this.clmTxtCol.Index)
					{
						//編集中の行のExcel列にアルファベットを設定
						this.dgvLayout[this.clmTxtExcelCol.Name, e.RowIndex].Value = Util.ToIntAlphabet(Convert.ToInt32(e.FormattedValue));
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("書式のチェックに失敗しました。", ex);
			}
		}

		/// <summary>
		/// 重複チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvLayout_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Runs when focus leaves a row; the row's own INDEX is passed on so that it does not
			// match itself as a duplicate.
			try
			{
				//閉じる・行の削除ボタン押下時はチェックしない
				if (this.ActiveControl == null || this.ActiveControl.Name == BTNCLOSE || this.ActiveControl.Name == BTNDELROW)
				{
					return;
				}

				//同じ列・行の行が他にあればエラー
				DataGridViewRow row = this.dgvLayout.Rows[e.RowIndex];
				if (CheckDuplication((DataTable)this.dgvLayout.DataSource, Util.ToNullString(row.Cells[this.clmTxtCol.Name].Value),
					Util.ToNullString(row.Cells[this.clmTxtRow.Name].Value), Util.ToNullString(row.Cells[this.clmIndex.Name].Value)))
				{
					MessageBox.Show("同じ列・行の設定が存在します。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				throw new Exception("重複のチェックに失敗しました。", ex);
			}
		}

		/// <summary>
		/// 行の追加
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddRow_Click(object sender, EventArgs e)
		{
			try
			{
				// Adding is refused once the table holds MAX_GET_DATA rows; with 45 rows present,
				// the warning is shown and nothing changes.
				DataTable dtGrid = (DataTable)this.dgvLayout.DataSource;
				if(dtGrid != null && dtGrid.Rows.Count >= MAX_GET_DATA)
				{
					MessageBox.Show("最大行数を超えるため行を追加できません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				//新規行の作成
				DataRow drAdd = dtGrid.NewRow();

				//行の追加
				dtGrid.Rows.Add(drAdd);
				//インデックスのリナンバリング
				dtGrid = ReNumberingGridViewData(dtGrid);

				// The renumbered table is the same instance that is already bound; it is assigned
				// again as DataSource.
				dgvLayout.DataSource = dtGrid;
			}
			catch (Exception ex)
			{
				throw new Exception("行の追加に失敗しました。", ex);
			}
		}

		/// <summary>
		/// インデックスのリナンバリング
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private DataTable ReNumberingGridViewData(DataTable dt)
		{
			// Sets INDEX to each row's 0-based position and returns the same table. Example: after
			// deleting the middle row of three, INDEX goes from 0, 2 to 0, 1.
			try
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow drEdit = dt.Rows[i];
					drEdit[INDEX] = i;
				}

				return dt;
			}
			catch (Exception ex)
			{
				throw new Exception("インデックス番号の並び替えに失敗しました。", ex);
			}
		}

		/// <summary>
		/// 行削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelRow_Click(object sender, EventArgs e)
		{
			try
			{
				//選択されているか
				if (this.dgvLayout.CurrentCell == null || this.dgvLayout.CurrentCell.RowIndex < 0)
				{
					MessageBox.Show("対象行が選択されていません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				//削除確認
				if (MessageBox.Show("対象行を削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
					== DialogResult.No)
				{
					return;
				}

				//行の削除
				int rowIndex = this.dgvLayout.CurrentCell.RowIndex;
				DataTable dtGrid = (DataTable)this.dgvLayout.DataSource;
				dtGrid.Rows.RemoveAt(rowIndex);

				//インデックスのリナンバリング
				dtGrid = ReNumberingGridViewData(dtGrid);
			}
			catch (Exception ex)
			{
				throw new Exception("行の削除に失敗しました。", ex);
			}
		}

		/// <summary>
		/// 登録ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnToroku_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.dgvLayout.DataSource == null)
				{
					MessageBox.Show("データを入力してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				//編集中の行を確定
				this.BindingContext[this.dgvLayout.DataSource].EndCurrentEdit();
				//空行チェック
				if (CheckEmptyRow((DataTable)this.dgvLayout.DataSource))
				{
					MessageBox.Show("空行が存在します。削除して下さい。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				//画面の情報を取得
				DataSet ds = new DataSet();
				// The bound table can be added because it was built on its own or by Copy() in
				// LoadFormInfo, and a DataTable belongs to at most one DataSet.
				ds.Tables.Add((DataTable)this.dgvLayout.DataSource);
				//XML出力
				Util.DataSetToFile(ds, Application.StartupPath, MainForm.STR_OUTPUT_SET_FILE_NAME, "<SETTING_FILE_PASSWORD>");
				this.Close();
			}
			catch (Exception ex)
			{
				throw new Exception("登録に失敗しました。", ex);
			}
		}

		/// <summary>
		/// 閉じるボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closing here saves nothing; edits live only in the copied table and are lost unless
			// 登録 wrote them.
			if (MessageBox.Show("画面を閉じます。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
					== DialogResult.Yes)
			{
				this.Close();
			}
		}
		#endregion
		#region メソッド

		/// <summary>
		/// 画面情報取得
		/// </summary>
		private void LoadFormInfo()
		{
			// Rows are added only through btnAddRow_Click, which enforces the MAX_GET_DATA cap.
			this.dgvLayout.AllowUserToAddRows = false;

			//設定ファイルの読込み
			DataSet ds = Util.FileToDataSet(Application.StartupPath, MainForm.STR_OUTPUT_SET_FILE_NAME, "<SETTING_FILE_PASSWORD>");

			//設定ファイルが存在しない場合は初期データを作成
			if (ds == null || ds.Tables.Count == 0)
			{
				// Default table with four string columns and an int INDEX, holding one blank row
				// that renumbering sets to INDEX 0.
				DataTable dt = new DataTable();
				dt.Columns.Add(COL, typeof(string));
				dt.Columns.Add(EXCEL_COL, typeof(string));
				dt.Columns.Add(ROW, typeof(string));
				dt.Columns.Add(ORDER, typeof(string));
				dt.Columns.Add(INDEX, typeof(int));

				DataRow drAdd = dt.NewRow();
				drAdd[COL] = string.Empty;
				drAdd[EXCEL_COL] = string.Empty;
				drAdd[ROW] = string.Empty;
				drAdd[ORDER] = string.Empty;
				dt.Rows.Add(drAdd);

				//インデックスのリナンバリング
				dt = ReNumberingGridViewData(dt);

				this.dgvLayout.DataSource = dt;
				return;
			}

			// A copy is bound, so grid edits do not touch the DataSet just read and the table is
			// free to join a new DataSet on save.
			this.dgvLayout.DataSource = ds.Tables[0].Copy();
		}

		/// <summary>
		/// 重複チェック
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="Col"></param>
		/// <param name="Row"></param>
		/// <param name="rowIndex"></param>
		/// <returns></returns>
		private bool CheckDuplication(DataTable dt, string Col, string Row, string rowIndex)
		{
			// Builds a DataTable.Select filter for rows with the same COL and ROW text but another
			// INDEX, with single quotes doubled so the values stay inside the literals. Example:
			// Col 3, Row 5, rowIndex 2 gives COL='3' AND ROW='5' AND INDEX <> 2, which is true if
			// any other row matches. The comparison is on text, so 03 and 3 do not match.
			bool flag = false;
			try
			{
				//Where条件
				string strSearch = "COL='" + (Col ?? string.Empty).Replace("'", "''")
					+ "' AND ROW='" + (Row ?? string.Empty).Replace("'", "''")
					+ "' AND INDEX <> " + rowIndex;

				//検索
				DataRow[] dataRows = dt.Select(strSearch);

				//データが存在する場合
				if (dataRows != null && dataRows.Length > 0)
				{
					flag = true;
					return flag;
				}
			}
			catch (Exception ex)
			{
				throw new Exception("設定画面の重複チェックに失敗しました。", ex);
			}
			return flag;
		}

		/// <summary>
		/// 空行チェック
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private bool CheckEmptyRow(DataTable dt)
		{
			// Returns true when some row has COL, ROW and ORDER all null or empty; partly filled rows pass.
			bool flag = false;
			// ISNULL covers both DBNull in a newly added row and the empty strings that
			// LoadFormInfo writes into the default row.
			try
			{
				//Where条件
				string strSearch = "ISNULL(COL,'') = '' AND ISNULL(ROW,'') = '' AND ISNULL(ORDER,'') = ''";

				//検索
				DataRow[] dataRows = dt.Select(strSearch);

				//データが存在する場合
				if (dataRows != null && dataRows.Length > 0)
				{
					flag = true;
					return flag;
				}
			}
			catch (Exception ex)
			{
				throw new Exception("設定画面の空行のチェックに失敗しました。", ex);
			}
			return flag;
		}

		/// <summary>
		/// 最大値チェック
		/// </summary>
		/// <param name="colIndex"></param>
		/// <param name="input"></param>
		/// <returns></returns>
		private string CheckSearchOutput(int colIndex, int input)
		{
			// Returns the empty string when the value is within its limit and the warning text
			// otherwise; columns without a case, such as INDEX, always pass. The 取得順 case compares
			// with MAX_COL, so 300 returns the 取得順 message and 200 passes.
			string strResult = string.Empty;

			try
			{
				//値の上限チェック
				switch (colIndex)
				{
					case COL_NO:
						if (input > MAX_COL)
						{
							strResult = "列には" + MAX_COL + "までの値が指定可能です。";
						}
						break;
					case COL_ROW:
						if (input > MAX_ROW)
						{
							strResult = "行には" + MAX_ROW + "までの値が指定可能です。";
						}
						break;
					case COL_DATA_IN_ORDER:
						if (input > MAX_COL)
						{
							strResult = "取得順には" + MAX_COL + "までの値が指定可能です。";
						}
						break;
				}
			}
			catch (Exception ex)
			{
				throw new Exception("最大値のチェックに失敗しました。", ex);
			}

			return strResult;
		}

		#endregion

		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Bound to the settings DataTable; each text column's DataPropertyName names the table
		/// column it shows.
		/// </summary>
		private System.Windows.Forms.DataGridView dgvLayout;
		private System.Windows.Forms.Button btnAddRow;
		private System.Windows.Forms.Button btnDelRow;
		private System.Windows.Forms.Button btnToroku;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmTxtCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmTxtExcelCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmTxtRow;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmTxtOrder;
		/// <summary>
		/// Hidden column bound to INDEX; its value is what CheckDuplication uses to leave out the
		/// row being validated.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn clmIndex;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutPutSetting));
            this.dgvLayout = new System.Windows.Forms.DataGridView();
            this.clmTxtCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTxtExcelCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTxtRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTxtOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnToroku = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLayout
            // 
            this.dgvLayout.AllowUserToResizeColumns = false;
            this.dgvLayout.AllowUserToResizeRows = false;
            this.dgvLayout.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLayout.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmTxtCol,
            this.clmTxtExcelCol,
            this.clmTxtRow,
            this.clmTxtOrder,
            this.clmIndex});
            this.dgvLayout.Location = new System.Drawing.Point(0, 0);
            this.dgvLayout.MultiSelect = false;
            this.dgvLayout.Name = "dgvLayout";
            this.dgvLayout.RowHeadersVisible = false;
            this.dgvLayout.RowTemplate.Height = 21;
            this.dgvLayout.Size = new System.Drawing.Size(281, 363);
            this.dgvLayout.TabIndex = 0;
            this.dgvLayout.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvLayout_RowValidating);
            this.dgvLayout.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvLayout_CellValidating);
            // 
            // clmTxtCol
            // 
            this.clmTxtCol.DataPropertyName = "COL";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.clmTxtCol.DefaultCellStyle = dataGridViewCellStyle1;
            this.clmTxtCol.HeaderText = "列";
            this.clmTxtCol.MaxInputLength = 3;
            this.clmTxtCol.Name = "clmTxtCol";
            this.clmTxtCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTxtCol.Width = 50;
            // 
            // clmTxtExcelCol
            // 
            this.clmTxtExcelCol.DataPropertyName = "EXCEL_COL";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.clmTxtExcelCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.clmTxtExcelCol.HeaderText = "列(英字)";
            this.clmTxtExcelCol.Name = "clmTxtExcelCol";
            this.clmTxtExcelCol.ReadOnly = true;
            this.clmTxtExcelCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTxtExcelCol.Width = 65;
            // 
            // clmTxtRow
            // 
            this.clmTxtRow.DataPropertyName = "ROW";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.clmTxtRow.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmTxtRow.HeaderText = "行";
            this.clmTxtRow.MaxInputLength = 5;
            this.clmTxtRow.Name = "clmTxtRow";
            this.clmTxtRow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTxtRow.Width = 50;
            // 
            // clmTxtOrder
            // 
            this.clmTxtOrder.DataPropertyName = "ORDER";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.clmTxtOrder.DefaultCellStyle = dataGridViewCellStyle4;
            this.clmTxtOrder.HeaderText = "取得順";
            this.clmTxtOrder.MaxInputLength = 3;
            this.clmTxtOrder.Name = "clmTxtOrder";
            this.clmTxtOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmTxtOrder.Width = 65;
            // 
            // clmIndex
            // 
            this.clmIndex.DataPropertyName = "INDEX";
            this.clmIndex.HeaderText = "インデックス";
            this.clmIndex.Name = "clmIndex";
            this.clmIndex.Visible = false;
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(301, 21);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(69, 31);
            this.btnAddRow.TabIndex = 1;
            this.btnAddRow.Text = "行の追加";
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnDelRow
            // 
            this.btnDelRow.Location = new System.Drawing.Point(301, 72);
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.Size = new System.Drawing.Size(69, 31);
            this.btnDelRow.TabIndex = 2;
            this.btnDelRow.Text = "行の削除";
            this.btnDelRow.UseVisualStyleBackColor = true;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnToroku
            // 
            this.btnToroku.Location = new System.Drawing.Point(301, 385);
            this.btnToroku.Name = "btnToroku";
            this.btnToroku.Size = new System.Drawing.Size(69, 31);
            this.btnToroku.TabIndex = 3;
            this.btnToroku.Text = "登録";
            this.btnToroku.UseVisualStyleBackColor = true;
            this.btnToroku.Click += new System.EventHandler(this.btnToroku_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(212, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 31);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // OutPutSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 428);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnToroku);
            this.Controls.Add(this.btnDelRow);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.dgvLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OutPutSetting";
            this.ShowInTaskbar = false;
            this.Text = "出力設定";
            this.Load += new System.EventHandler(this.OutPutSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLayout)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

    }

}
