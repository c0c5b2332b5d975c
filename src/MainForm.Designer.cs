namespace FileListExport {
    partial class MainForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btn_input_dlg = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txt_upat_type = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbl_font_size = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btn_output_dlg = new System.Windows.Forms.Button();
            this.btn_run = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.btn_set_save = new System.Windows.Forms.Button();
            this.lbl_message = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_put_path = new System.Windows.Forms.CheckBox();
            this.chk_put_dir = new System.Windows.Forms.CheckBox();
            this.chk_put_file = new System.Windows.Forms.CheckBox();
            this.txt_output_file = new System.Windows.Forms.TextBox();
            this.cmb_size_type = new System.Windows.Forms.ComboBox();
            this.chk_put_attr = new System.Windows.Forms.CheckBox();
            this.chk_put_upat = new System.Windows.Forms.CheckBox();
            this.chk_put_size = new System.Windows.Forms.CheckBox();
            this.chk_put_ext = new System.Windows.Forms.CheckBox();
            this.cmb_font_size = new System.Windows.Forms.ComboBox();
            this.chk_link_type = new System.Windows.Forms.CheckBox();
            this.cmb_csv_type = new System.Windows.Forms.ComboBox();
            this.rdo_type_html = new System.Windows.Forms.RadioButton();
            this.rdo_type_csv = new System.Windows.Forms.RadioButton();
            this.rdo_type_txt = new System.Windows.Forms.RadioButton();
            this.chk_blank_dir = new System.Windows.Forms.CheckBox();
            this.txt_ext = new System.Windows.Forms.TextBox();
            this.chk_set_ext = new System.Windows.Forms.CheckBox();
            this.chk_sub_dir = new System.Windows.Forms.CheckBox();
            this.txt_input_file = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_input_dlg
            // 
            this.btn_input_dlg.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_input_dlg.Location = new System.Drawing.Point(632, 28);
            this.btn_input_dlg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_input_dlg.Name = "btn_input_dlg";
            this.btn_input_dlg.Size = new System.Drawing.Size(72, 31);
            this.btn_input_dlg.TabIndex = 2;
            this.btn_input_dlg.Text = "参照";
            this.btn_input_dlg.UseVisualStyleBackColor = true;
            this.btn_input_dlg.Click += new System.EventHandler(this.btn_input_dlg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_input_file);
            this.groupBox1.Controls.Add(this.btn_input_dlg);
            this.groupBox1.Font = new System.Drawing.Font("メイリオ", 10F);
            this.groupBox1.Location = new System.Drawing.Point(20, 41);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(716, 77);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "▼検索フォルダを指定 - ドラッグ＆ドロップ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.chk_blank_dir);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txt_ext);
            this.groupBox2.Controls.Add(this.chk_set_ext);
            this.groupBox2.Controls.Add(this.chk_sub_dir);
            this.groupBox2.Font = new System.Drawing.Font("メイリオ", 10F);
            this.groupBox2.Location = new System.Drawing.Point(20, 143);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(334, 201);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "▼検索条件";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 8F);
            this.label1.Location = new System.Drawing.Point(67, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "ex. テキストファイルの場合「txt」と指定";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Font = new System.Drawing.Font("メイリオ", 10F);
            this.groupBox3.Location = new System.Drawing.Point(361, 143);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(375, 289);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "▼出力オプション";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txt_upat_type);
            this.groupBox9.Location = new System.Drawing.Point(142, 209);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(221, 73);
            this.groupBox9.TabIndex = 30;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "更新日時フォーマット";
            // 
            // txt_upat_type
            // 
            this.txt_upat_type.Location = new System.Drawing.Point(23, 33);
            this.txt_upat_type.Name = "txt_upat_type";
            this.txt_upat_type.Size = new System.Drawing.Size(189, 27);
            this.txt_upat_type.TabIndex = 21;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cmb_size_type);
            this.groupBox6.Location = new System.Drawing.Point(13, 209);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(123, 73);
            this.groupBox6.TabIndex = 29;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "サイズ単位";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chk_put_attr);
            this.groupBox5.Controls.Add(this.chk_put_upat);
            this.groupBox5.Controls.Add(this.chk_put_size);
            this.groupBox5.Controls.Add(this.chk_put_ext);
            this.groupBox5.Location = new System.Drawing.Point(13, 30);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(123, 171);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "追加出力";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbl_font_size);
            this.groupBox4.Controls.Add(this.cmb_font_size);
            this.groupBox4.Controls.Add(this.chk_link_type);
            this.groupBox4.Controls.Add(this.cmb_csv_type);
            this.groupBox4.Controls.Add(this.rdo_type_html);
            this.groupBox4.Controls.Add(this.rdo_type_csv);
            this.groupBox4.Controls.Add(this.rdo_type_txt);
            this.groupBox4.Location = new System.Drawing.Point(142, 30);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(221, 171);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ファイル形式";
            // 
            // lbl_font_size
            // 
            this.lbl_font_size.AutoSize = true;
            this.lbl_font_size.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_font_size.Location = new System.Drawing.Point(27, 124);
            this.lbl_font_size.Name = "lbl_font_size";
            this.lbl_font_size.Size = new System.Drawing.Size(80, 21);
            this.lbl_font_size.TabIndex = 18;
            this.lbl_font_size.Text = "文字サイズ";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txt_output_file);
            this.groupBox7.Controls.Add(this.btn_output_dlg);
            this.groupBox7.Font = new System.Drawing.Font("メイリオ", 10F);
            this.groupBox7.Location = new System.Drawing.Point(20, 453);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox7.Size = new System.Drawing.Size(716, 75);
            this.groupBox7.TabIndex = 30;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "▼出力ファイルの指定 - ドラッグ＆ドロップ";
            // 
            // btn_output_dlg
            // 
            this.btn_output_dlg.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_output_dlg.Location = new System.Drawing.Point(632, 26);
            this.btn_output_dlg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_output_dlg.Name = "btn_output_dlg";
            this.btn_output_dlg.Size = new System.Drawing.Size(72, 31);
            this.btn_output_dlg.TabIndex = 23;
            this.btn_output_dlg.Text = "参照";
            this.btn_output_dlg.UseVisualStyleBackColor = true;
            this.btn_output_dlg.Click += new System.EventHandler(this.btn_output_dlg_Click);
            // 
            // btn_run
            // 
            this.btn_run.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_run.Location = new System.Drawing.Point(482, 538);
            this.btn_run.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(72, 31);
            this.btn_run.TabIndex = 25;
            this.btn_run.Text = "出力";
            this.btn_run.UseVisualStyleBackColor = true;
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
            // 
            // btn_close
            // 
            this.btn_close.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_close.Location = new System.Drawing.Point(655, 538);
            this.btn_close.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(72, 31);
            this.btn_close.TabIndex = 27;
            this.btn_close.Text = "閉じる";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click_1);
            // 
            // btn_stop
            // 
            this.btn_stop.Enabled = false;
            this.btn_stop.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_stop.Location = new System.Drawing.Point(565, 538);
            this.btn_stop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(72, 31);
            this.btn_stop.TabIndex = 26;
            this.btn_stop.Text = "中止";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_set_save
            // 
            this.btn_set_save.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_set_save.Location = new System.Drawing.Point(20, 538);
            this.btn_set_save.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_set_save.Name = "btn_set_save";
            this.btn_set_save.Size = new System.Drawing.Size(105, 31);
            this.btn_set_save.TabIndex = 24;
            this.btn_set_save.Text = "設定を保存";
            this.btn_set_save.UseVisualStyleBackColor = true;
            this.btn_set_save.Click += new System.EventHandler(this.btn_set_save_Click);
            // 
            // lbl_message
            // 
            this.lbl_message.AutoSize = true;
            this.lbl_message.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbl_message.Location = new System.Drawing.Point(16, 9);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(0, 24);
            this.lbl_message.TabIndex = 9;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chk_put_path);
            this.groupBox8.Controls.Add(this.chk_put_dir);
            this.groupBox8.Controls.Add(this.chk_put_file);
            this.groupBox8.Font = new System.Drawing.Font("メイリオ", 10F);
            this.groupBox8.Location = new System.Drawing.Point(20, 352);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(334, 80);
            this.groupBox8.TabIndex = 30;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "▼出力項目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 8F);
            this.label2.Location = new System.Drawing.Point(134, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "（カンマ区切りで複数指定）";
            // 
            // chk_put_path
            // 
            this.chk_put_path.AutoSize = true;
            this.chk_put_path.Checked = global::ls_a.Properties.Settings.Default.chk_put_path;
            this.chk_put_path.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_path.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_path", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_path.Location = new System.Drawing.Point(11, 36);
            this.chk_put_path.Name = "chk_put_path";
            this.chk_put_path.Size = new System.Drawing.Size(71, 25);
            this.chk_put_path.TabIndex = 7;
            this.chk_put_path.Text = "パス名";
            this.chk_put_path.UseVisualStyleBackColor = true;
            this.chk_put_path.CheckedChanged += new System.EventHandler(this.chk_put_path_CheckedChanged);
            // 
            // chk_put_dir
            // 
            this.chk_put_dir.AutoSize = true;
            this.chk_put_dir.Checked = global::ls_a.Properties.Settings.Default.chk_put_dir;
            this.chk_put_dir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_dir.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_dir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_dir.Location = new System.Drawing.Point(105, 36);
            this.chk_put_dir.Name = "chk_put_dir";
            this.chk_put_dir.Size = new System.Drawing.Size(99, 25);
            this.chk_put_dir.TabIndex = 8;
            this.chk_put_dir.Text = "フォルダ名";
            this.chk_put_dir.UseVisualStyleBackColor = true;
            this.chk_put_dir.CheckedChanged += new System.EventHandler(this.chk_put_dir_CheckedChanged);
            // 
            // chk_put_file
            // 
            this.chk_put_file.AutoSize = true;
            this.chk_put_file.Checked = global::ls_a.Properties.Settings.Default.chk_put_file;
            this.chk_put_file.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_file.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_file", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_file.Location = new System.Drawing.Point(221, 36);
            this.chk_put_file.Name = "chk_put_file";
            this.chk_put_file.Size = new System.Drawing.Size(99, 25);
            this.chk_put_file.TabIndex = 9;
            this.chk_put_file.Text = "ファイル名";
            this.chk_put_file.UseVisualStyleBackColor = true;
            this.chk_put_file.CheckedChanged += new System.EventHandler(this.chk_put_file_CheckedChanged);
            // 
            // txt_output_file
            // 
            this.txt_output_file.AllowDrop = true;
            this.txt_output_file.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ls_a.Properties.Settings.Default, "txt_output_file", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txt_output_file.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_output_file.Location = new System.Drawing.Point(11, 30);
            this.txt_output_file.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt_output_file.Name = "txt_output_file";
            this.txt_output_file.Size = new System.Drawing.Size(606, 27);
            this.txt_output_file.TabIndex = 22;
            this.txt_output_file.Text = global::ls_a.Properties.Settings.Default.txt_output_file;
            this.txt_output_file.DragDrop += new System.Windows.Forms.DragEventHandler(this.txt_output_file_DragDrop);
            this.txt_output_file.DragEnter += new System.Windows.Forms.DragEventHandler(this.txt_output_file_DragEnter);
            // 
            // cmb_size_type
            // 
            this.cmb_size_type.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ls_a.Properties.Settings.Default, "cmb_size_type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmb_size_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_size_type.FormattingEnabled = true;
            this.cmb_size_type.Items.AddRange(new object[] {
            "無し",
            "Byte",
            "KB",
            "MB",
            "GB"});
            this.cmb_size_type.Location = new System.Drawing.Point(15, 33);
            this.cmb_size_type.Name = "cmb_size_type";
            this.cmb_size_type.Size = new System.Drawing.Size(85, 28);
            this.cmb_size_type.TabIndex = 20;
            this.cmb_size_type.Text = global::ls_a.Properties.Settings.Default.cmb_size_type;
            // 
            // chk_put_attr
            // 
            this.chk_put_attr.AutoSize = true;
            this.chk_put_attr.Checked = global::ls_a.Properties.Settings.Default.chk_put_attr;
            this.chk_put_attr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_attr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_attr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_attr.Location = new System.Drawing.Point(15, 123);
            this.chk_put_attr.Name = "chk_put_attr";
            this.chk_put_attr.Size = new System.Drawing.Size(57, 25);
            this.chk_put_attr.TabIndex = 13;
            this.chk_put_attr.Text = "属性";
            this.chk_put_attr.UseVisualStyleBackColor = true;
            // 
            // chk_put_upat
            // 
            this.chk_put_upat.AutoSize = true;
            this.chk_put_upat.Checked = global::ls_a.Properties.Settings.Default.chk_put_upat;
            this.chk_put_upat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_upat.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_upat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_upat.Location = new System.Drawing.Point(15, 92);
            this.chk_put_upat.Name = "chk_put_upat";
            this.chk_put_upat.Size = new System.Drawing.Size(85, 25);
            this.chk_put_upat.TabIndex = 12;
            this.chk_put_upat.Text = "更新日時";
            this.chk_put_upat.UseVisualStyleBackColor = true;
            this.chk_put_upat.CheckedChanged += new System.EventHandler(this.chk_put_upat_CheckedChanged);
            // 
            // chk_put_size
            // 
            this.chk_put_size.AutoSize = true;
            this.chk_put_size.Checked = global::ls_a.Properties.Settings.Default.chk_put_size;
            this.chk_put_size.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_size.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_size", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_size.Location = new System.Drawing.Point(15, 61);
            this.chk_put_size.Name = "chk_put_size";
            this.chk_put_size.Size = new System.Drawing.Size(71, 25);
            this.chk_put_size.TabIndex = 11;
            this.chk_put_size.Text = "サイズ";
            this.chk_put_size.UseVisualStyleBackColor = true;
            this.chk_put_size.CheckedChanged += new System.EventHandler(this.chk_put_size_CheckedChanged);
            // 
            // chk_put_ext
            // 
            this.chk_put_ext.AutoSize = true;
            this.chk_put_ext.Checked = global::ls_a.Properties.Settings.Default.chk_put_ext;
            this.chk_put_ext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_put_ext.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_put_ext", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_put_ext.Location = new System.Drawing.Point(15, 30);
            this.chk_put_ext.Name = "chk_put_ext";
            this.chk_put_ext.Size = new System.Drawing.Size(71, 25);
            this.chk_put_ext.TabIndex = 10;
            this.chk_put_ext.Text = "拡張子";
            this.chk_put_ext.UseVisualStyleBackColor = true;
            // 
            // cmb_font_size
            // 
            this.cmb_font_size.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ls_a.Properties.Settings.Default, "cmb_font_size", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmb_font_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_font_size.Enabled = false;
            this.cmb_font_size.FormattingEnabled = true;
            this.cmb_font_size.Items.AddRange(new object[] {
            "8px",
            "9px",
            "10px",
            "11px",
            "12px",
            "13px",
            "14px",
            "16px",
            "20px",
            "30px"});
            this.cmb_font_size.Location = new System.Drawing.Point(116, 121);
            this.cmb_font_size.Name = "cmb_font_size";
            this.cmb_font_size.Size = new System.Drawing.Size(81, 28);
            this.cmb_font_size.TabIndex = 19;
            this.cmb_font_size.Text = global::ls_a.Properties.Settings.Default.cmb_font_size;
            // 
            // chk_link_type
            // 
            this.chk_link_type.AutoSize = true;
            this.chk_link_type.Checked = global::ls_a.Properties.Settings.Default.chk_link_type;
            this.chk_link_type.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_link_type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_link_type.Enabled = false;
            this.chk_link_type.Location = new System.Drawing.Point(116, 92);
            this.chk_link_type.Name = "chk_link_type";
            this.chk_link_type.Size = new System.Drawing.Size(99, 25);
            this.chk_link_type.TabIndex = 18;
            this.chk_link_type.Text = "リンク設定";
            this.chk_link_type.UseVisualStyleBackColor = true;
            // 
            // cmb_csv_type
            // 
            this.cmb_csv_type.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ls_a.Properties.Settings.Default, "cmb_csv_type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmb_csv_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_csv_type.Enabled = false;
            this.cmb_csv_type.FormattingEnabled = true;
            this.cmb_csv_type.Items.AddRange(new object[] {
            "カンマ",
            "タブ",
            "スペース",
            "スラッシュ",
            "無し"});
            this.cmb_csv_type.Location = new System.Drawing.Point(116, 59);
            this.cmb_csv_type.Name = "cmb_csv_type";
            this.cmb_csv_type.Size = new System.Drawing.Size(81, 28);
            this.cmb_csv_type.TabIndex = 16;
            this.cmb_csv_type.Text = global::ls_a.Properties.Settings.Default.cmb_csv_type;
            // 
            // rdo_type_html
            // 
            this.rdo_type_html.AutoSize = true;
            this.rdo_type_html.Checked = global::ls_a.Properties.Settings.Default.rdo_type_html;
            this.rdo_type_html.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "rdo_type_html", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdo_type_html.Location = new System.Drawing.Point(13, 91);
            this.rdo_type_html.Name = "rdo_type_html";
            this.rdo_type_html.Size = new System.Drawing.Size(67, 25);
            this.rdo_type_html.TabIndex = 17;
            this.rdo_type_html.Text = "HTML";
            this.rdo_type_html.UseVisualStyleBackColor = true;
            this.rdo_type_html.Click += new System.EventHandler(this.rdo_type_html_Click);
            this.rdo_type_html.CheckedChanged += new System.EventHandler(this.rdo_type_html_CheckedChanged);
            // 
            // rdo_type_csv
            // 
            this.rdo_type_csv.AutoSize = true;
            this.rdo_type_csv.Checked = global::ls_a.Properties.Settings.Default.rdo_type_csv;
            this.rdo_type_csv.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "rdo_type_csv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdo_type_csv.Location = new System.Drawing.Point(13, 60);
            this.rdo_type_csv.Name = "rdo_type_csv";
            this.rdo_type_csv.Size = new System.Drawing.Size(56, 25);
            this.rdo_type_csv.TabIndex = 15;
            this.rdo_type_csv.Text = "CSV";
            this.rdo_type_csv.UseVisualStyleBackColor = true;
            this.rdo_type_csv.Click += new System.EventHandler(this.rdo_type_csv_Click);
            this.rdo_type_csv.CheckedChanged += new System.EventHandler(this.rdo_type_csv_CheckedChanged);
            // 
            // rdo_type_txt
            // 
            this.rdo_type_txt.AutoSize = true;
            this.rdo_type_txt.Checked = global::ls_a.Properties.Settings.Default.rdo_type_txt;
            this.rdo_type_txt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "rdo_type_txt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdo_type_txt.Location = new System.Drawing.Point(13, 29);
            this.rdo_type_txt.Name = "rdo_type_txt";
            this.rdo_type_txt.Size = new System.Drawing.Size(84, 25);
            this.rdo_type_txt.TabIndex = 14;
            this.rdo_type_txt.TabStop = true;
            this.rdo_type_txt.Text = "テキスト";
            this.rdo_type_txt.UseVisualStyleBackColor = true;
            this.rdo_type_txt.Click += new System.EventHandler(this.rdo_type_txt_Click);
            // 
            // chk_blank_dir
            // 
            this.chk_blank_dir.AutoSize = true;
            this.chk_blank_dir.Checked = global::ls_a.Properties.Settings.Default.chk_blank_dir;
            this.chk_blank_dir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_blank_dir.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_blank_dir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_blank_dir.Location = new System.Drawing.Point(11, 150);
            this.chk_blank_dir.Margin = new System.Windows.Forms.Padding(4);
            this.chk_blank_dir.Name = "chk_blank_dir";
            this.chk_blank_dir.Size = new System.Drawing.Size(239, 25);
            this.chk_blank_dir.TabIndex = 6;
            this.chk_blank_dir.Text = "ファイルが存在するパスのみ検索";
            this.chk_blank_dir.UseVisualStyleBackColor = true;
            this.chk_blank_dir.CheckedChanged += new System.EventHandler(this.chk_blank_dir_CheckedChanged);
            // 
            // txt_ext
            // 
            this.txt_ext.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ls_a.Properties.Settings.Default, "txt_ext", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txt_ext.Enabled = false;
            this.txt_ext.Location = new System.Drawing.Point(31, 93);
            this.txt_ext.Name = "txt_ext";
            this.txt_ext.Size = new System.Drawing.Size(289, 27);
            this.txt_ext.TabIndex = 5;
            this.txt_ext.Text = global::ls_a.Properties.Settings.Default.txt_ext;
            // 
            // chk_set_ext
            // 
            this.chk_set_ext.AutoSize = true;
            this.chk_set_ext.Checked = global::ls_a.Properties.Settings.Default.chk_set_ext;
            this.chk_set_ext.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_set_ext", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_set_ext.Location = new System.Drawing.Point(11, 61);
            this.chk_set_ext.Margin = new System.Windows.Forms.Padding(4);
            this.chk_set_ext.Name = "chk_set_ext";
            this.chk_set_ext.Size = new System.Drawing.Size(127, 25);
            this.chk_set_ext.TabIndex = 4;
            this.chk_set_ext.Text = "検索する拡張子";
            this.chk_set_ext.UseVisualStyleBackColor = true;
            this.chk_set_ext.CheckedChanged += new System.EventHandler(this.chk_set_ext_CheckedChanged);
            // 
            // chk_sub_dir
            // 
            this.chk_sub_dir.AutoSize = true;
            this.chk_sub_dir.Checked = global::ls_a.Properties.Settings.Default.chk_sub_dir;
            this.chk_sub_dir.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ls_a.Properties.Settings.Default, "chk_sub_dir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_sub_dir.Location = new System.Drawing.Point(11, 27);
            this.chk_sub_dir.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_sub_dir.Name = "chk_sub_dir";
            this.chk_sub_dir.Size = new System.Drawing.Size(183, 25);
            this.chk_sub_dir.TabIndex = 3;
            this.chk_sub_dir.Text = "サブフォルダ以下も検索";
            this.chk_sub_dir.UseVisualStyleBackColor = true;
            // 
            // txt_input_file
            // 
            this.txt_input_file.AllowDrop = true;
            this.txt_input_file.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ls_a.Properties.Settings.Default, "txt_input_file", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txt_input_file.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_input_file.Location = new System.Drawing.Point(11, 30);
            this.txt_input_file.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt_input_file.Name = "txt_input_file";
            this.txt_input_file.Size = new System.Drawing.Size(606, 27);
            this.txt_input_file.TabIndex = 1;
            this.txt_input_file.Text = global::ls_a.Properties.Settings.Default.txt_input_file;
            this.txt_input_file.DragDrop += new System.Windows.Forms.DragEventHandler(this.txt_input_file_DragDrop);
            this.txt_input_file.DragEnter += new System.Windows.Forms.DragEventHandler(this.txt_input_file_DragEnter);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 581);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.btn_set_save);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_run);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "LS - ファイル一覧の出力";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_input_file;
        private System.Windows.Forms.Button btn_input_dlg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chk_set_ext;
        private System.Windows.Forms.CheckBox chk_sub_dir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_ext;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chk_put_size;
        private System.Windows.Forms.CheckBox chk_put_ext;
        private System.Windows.Forms.CheckBox chk_put_file;
        private System.Windows.Forms.CheckBox chk_put_dir;
        private System.Windows.Forms.CheckBox chk_put_path;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdo_type_html;
        private System.Windows.Forms.RadioButton rdo_type_csv;
        private System.Windows.Forms.RadioButton rdo_type_txt;
        private System.Windows.Forms.CheckBox chk_put_upat;
        private System.Windows.Forms.ComboBox cmb_csv_type;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmb_size_type;
        private System.Windows.Forms.CheckBox chk_link_type;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txt_output_file;
        private System.Windows.Forms.Button btn_output_dlg;
        private System.Windows.Forms.Button btn_run;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_stop;
        private System.Windows.Forms.Button btn_set_save;
        private System.Windows.Forms.Label lbl_message;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chk_put_attr;
        private System.Windows.Forms.ComboBox cmb_font_size;
        private System.Windows.Forms.Label lbl_font_size;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox txt_upat_type;
        private System.Windows.Forms.CheckBox chk_blank_dir;
        private System.Windows.Forms.Label label2;
    }
}
