/*
 * Lists the files and folders under a chosen folder and writes them to a text, CSV or HTML file,
 * with options kept as application settings. Each action first copies the control values into the
 * ht table, and the output steps read their options from that table rather than from the controls.
 * A run goes through validation, a counting pass and a listing pass over the folder tree, row
 * filtering, and then writing of header, rows and footer. All work runs on the UI thread: the
 * loops call Application.DoEvents so the progress timer and the stop button can act, and they
 * share stop_transaction_flg to end early.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Properties = ls_a.Properties;

namespace FileListExport {
    public partial class MainForm : Form {
        // Ui入力状態保持用のハッシュテーブル
        private Hashtable input_control_ht;

        // フォーム変数取得用のハッシュテーブル
        private Hashtable ht = new Hashtable();
        // 入出力などの処理の状態
        private static string static_message = "指定フォルダ内のファイル数を計測中です...";
        /// <summary>
        /// Text that timer_Tick shows, and falls back to when the dotted message grows past 100
        /// characters; btn_run_Click sets it from static_message before each run.
        /// </summary>
        private string progress_message = "";
        /// <summary>
        /// Set by the stop button and by on_error, and reset at the start of every run. The folder
        /// walk, the extension loop and timer_Tick check it, and btn_run_Click uses it to choose
        /// the interrupted message.
        /// </summary>
        private bool stop_transaction_flg = false;
        /// <summary>
        /// Created anew on every click of the output browse button and disposed after the dialog
        /// closes.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Progress timer; timer_start creates a new instance for each run and timer_stop only
        /// disables it.
        /// </summary>
        private Timer timer;

        // 読み込み済みデータ数
        private int total_put_data_count;

        // 総データ数
        private int total_data_count;

        // フォルダ数
        private int dir_count;

        // ファイル数
        private int file_count;

        /// <summary>
        ///     MainForm : Form
        /// </summary>
        public MainForm() {
            // The designer code binds most option controls to the same settings. set_frm_item then
            // applies the settings again and derives the enabled states, so it has to run after
            // InitializeComponent.
            InitializeComponent();
            set_frm_item();
        }

        /// <summary>
        ///     set_frm_item : void
        ///     画面アイテムの初期化
        /// </summary>
        private void set_frm_item() {
            // Copies each stored setting into its control. txt_upat_type has no designer binding,
            // so this assignment is what restores its text.
            this.txt_input_file.Text = Properties.Settings.Default.txt_input_file;
            this.txt_output_file.Text = Properties.Settings.Default.txt_output_file;
            this.chk_sub_dir.Checked = Properties.Settings.Default.chk_sub_dir;
            this.chk_set_ext.Checked = Properties.Settings.Default.chk_set_ext;
            this.txt_ext.Text = Properties.Settings.Default.txt_ext;
            this.chk_blank_dir.Checked = Properties.Settings.Default.chk_blank_dir;
            this.chk_put_path.Checked = Properties.Settings.Default.chk_put_path;
            this.chk_put_dir.Checked = Properties.Settings.Default.chk_put_dir;
            this.chk_put_file.Checked = Properties.Settings.Default.chk_put_file;
            this.chk_put_ext.Checked = Properties.Settings.Default.chk_put_ext;
            this.chk_put_size.Checked = Properties.Settings.Default.chk_put_size;
            this.chk_put_upat.Checked = Properties.Settings.Default.chk_put_upat;
            this.chk_put_attr.Checked = Properties.Settings.Default.chk_put_attr;
            this.rdo_type_txt.Checked = Properties.Settings.Default.rdo_type_txt;
            this.rdo_type_csv.Checked = Properties.Settings.Default.rdo_type_csv;
            this.rdo_type_html.Checked = Properties.Settings.Default.rdo_type_html;
            this.cmb_csv_type.SelectedItem = Properties.Settings.Default.cmb_csv_type;
            this.cmb_size_type.SelectedItem = Properties.Settings.Default.cmb_size_type;
            this.chk_link_type.Checked = Properties.Settings.Default.chk_link_type;
            this.cmb_font_size.SelectedItem = Properties.Settings.Default.cmb_font_size;
            this.txt_upat_type.Text = Properties.Settings.Default.txt_upat_type;

            // 入力ファイルをフォーカス
            this.txt_input_file.Focus();

            // 各項目有効無効状態初期化
            chk_set_ext_CheckedChanged();
            // The enable-state helpers are called directly because setting Checked to the value it
            // already has raises no CheckedChanged event, and the designer has usually applied
            // these values already.
            chk_put_size_CheckedChanged();
            rdo_type_csv_CheckedChanged();
            rdo_type_html_CheckedChanged();

            // formの値を変数に格納
            btn_set_save_Click(false);
        }

        /// <summary>
        ///     画面入力無効化: void
        /// </summary>
        private void input_lock() {
            // Records the Enabled state of each listed control before disabling it. input_unlock
            // can then put back exactly what was there, including options that the enable-state
            // rules had already turned off.
            input_control_ht = new Hashtable();
            input_control_ht["btn_close"] = this.btn_close.Enabled;
            input_control_ht["btn_run"] = this.btn_run.Enabled;
            input_control_ht["btn_set_save"] = this.btn_set_save.Enabled;
            input_control_ht["btn_stop"] = this.btn_stop.Enabled;
            input_control_ht["groupBox1"] = this.groupBox1.Enabled;
            input_control_ht["groupBox2"] = this.groupBox2.Enabled;
            input_control_ht["groupBox3"] = this.groupBox3.Enabled;
            input_control_ht["groupBox7"] = this.groupBox7.Enabled;
            input_control_ht["groupBox8"] = this.groupBox8.Enabled;

            // Controls.Find with searchAllChildren true looks up each key by control Name through
            // nested containers, and a key with no match is skipped. Disabling a group box also
            // makes every control inside it unusable.
            foreach (var key in input_control_ht.Keys) {
                var name = key.ToString();
                var found = Controls.Find(name, true);

                if (found.Length > 0) {
                    found[0].Enabled = false;
                }
            }

            // The loop has just disabled the stop button along with the rest, so it is enabled
            // here and stays the only listed control usable during a run. Its recorded state from
            // before the run is still what input_unlock restores.
            btn_stop.Enabled = true;
        }

        /// <summary>
        ///     画面入力無効化解除 : void
        /// </summary>
        private void input_unlock() {
            // Must follow input_lock, which creates input_control_ht. Each control gets back the
            // Enabled value stored for it, so the stop button returns to the state it had before
            // the run.
            foreach (var key in input_control_ht.Keys) {
                var name = key.ToString();
                var found = Controls.Find(name, true);

                if (found.Length > 0) {
                    found[0].Enabled = (bool)input_control_ht[name];
                }
            }
        }

        /// <summary>
        ///     chk_blank_dir_CheckedChanged : void
        ///     入出力条件制御
        /// </summary>
        private void chk_blank_dir_CheckedChanged(object sender, EventArgs e) {
        }


        /// <summary>
        ///     chk_put_path_CheckedChanged : void
        ///     パス名にチェックした際の入力制御
        /// </summary>
        private void chk_put_path_CheckedChanged(object sender, EventArgs e) {
            // Path, folder and file each feed both the attribute rule and the link rule, so a
            // change to any of them re-runs both.
            chk_put_attr_CheckedChanged();
            rdo_type_html_CheckedChanged();
        }

        /// <summary>
        ///     chk_put_attr_CheckedChanged : void
        ///     属性のチェックボックス切り替え
        /// </summary>
        private void chk_put_attr_CheckedChanged() {
            // Attributes can be chosen only while at least one of path, folder or file is checked;
            // validation also refuses a run where none of these three is checked.
            if (chk_put_path.Checked || chk_put_dir.Checked || chk_put_file.Checked)
                chk_put_attr.Enabled = true;
            else
                chk_put_attr.Enabled = false;
        }

        /// <summary>
        ///     chk_put_dir_CheckedChanged : void
        ///     フォルダ名にチェックした際の入力制御
        /// </summary>
        private void chk_put_dir_CheckedChanged(object sender, EventArgs e) {
            // Same rule refresh as for the path checkbox.
            chk_put_attr_CheckedChanged();
            rdo_type_html_CheckedChanged();
        }

        /// <summary>
        ///     chk_put_size_CheckedChanged : void
        ///     サイズにチェックした際の入力制御
        /// </summary>
        private void chk_put_size_CheckedChanged(object sender, EventArgs e) {
            // Event wrapper. The rule lives in the parameterless overload so that set_frm_item and
            // chk_put_file_CheckedChanged can call it without event arguments.
            chk_put_size_CheckedChanged();
        }


        /// <summary>
        ///     chk_put_size_CheckedChanged : void
        ///     サイズにチェックした際の入力制御
        /// </summary>
        private void chk_put_size_CheckedChanged() {
            // The size unit combo needs both size and file checked. For example, size checked
            // while file is unchecked leaves the combo disabled.
            if (chk_put_size.Checked && chk_put_file.Checked)
                cmb_size_type.Enabled = true;
            else
                cmb_size_type.Enabled = false;
        }

        /// <summary>
        ///     chk_put_file_CheckedChanged : void
        ///     ファイル名にチェックした際の入力制御
        /// </summary>
        private void chk_put_file_CheckedChanged(object sender, EventArgs e) {
            // Refreshes the link rule first, because file is one of the three columns that enable
            // it.
            rdo_type_html_CheckedChanged();

            // Extension, size and modified time come only from file rows, so they follow the file
            // checkbox. Only their Enabled state changes here; their checked state is kept.
            if (chk_put_file.Checked) {
                // ファイル名にチェックの場合は拡張子・サイズ・更新日時を有効
                chk_put_ext.Enabled = true;
                chk_put_size.Enabled = true;
                chk_put_upat.Enabled = true;
            } else {
                // ファイル名にチェック無しの場合は拡張子・サイズ・更新日時を無効
                chk_put_ext.Enabled = false;
                chk_put_size.Enabled = false;
                chk_put_upat.Enabled = false;
            }

            // Re-evaluated here because toggling file raises no CheckedChanged on size, time or
            // attribute, yet their rules also read chk_put_file.Checked.
            chk_put_size_CheckedChanged();
            chk_put_upat_CheckedChanged();
            chk_put_attr_CheckedChanged();
        }

        /// <summary>
        ///     chk_put_upat_CheckedChanged : void
        ///     更新日にチェックした際の入力制御
        /// </summary>
        private void chk_put_upat_CheckedChanged(object sender, EventArgs e) {
            chk_put_upat_CheckedChanged();
        }

        /// <summary>
        ///     chk_put_upat_CheckedChanged : void
        ///     更新日にチェックした際の入力制御
        /// </summary>
        private void chk_put_upat_CheckedChanged() {
            // The time format box is usable only with both modified time and file checked. When it
            // is left blank, get_files_list falls back to a default pattern.
            if (chk_put_upat.Checked && chk_put_file.Checked)
                txt_upat_type.Enabled = true;
            else
                txt_upat_type.Enabled = false;
        }

        /// <summary>
        ///     rdo_type_txt_Click : void
        /// </summary>
        private void rdo_type_txt_Click(object sender, EventArgs e) {
            // Sets all three radio states explicitly so that exactly one format is on. Clearing
            // csv or html raises their CheckedChanged handlers, which disable the separator, link
            // and font size options; the text radio has no CheckedChanged handler of its own.
            this.rdo_type_txt.Checked = true;
            this.rdo_type_csv.Checked = false;
            this.rdo_type_html.Checked = false;
        }

        /// <summary>
        ///     rdo_type_csv_Click : void
        /// </summary>
        private void rdo_type_csv_Click(object sender, EventArgs e) {
            // CSV selection; the CheckedChanged handler of rdo_type_csv then enables the separator
            // combo.
            this.rdo_type_txt.Checked = false;
            this.rdo_type_csv.Checked = true;
            this.rdo_type_html.Checked = false;
        }

        /// <summary>
        ///     rdo_type_csv_CheckedChanged : void
        /// </summary>
        private void rdo_type_csv_CheckedChanged(object sender, EventArgs e) {
            rdo_type_csv_CheckedChanged();
        }

        /// <summary>
        ///     rdo_type_csv_CheckedChanged : void
        /// </summary>
        private void rdo_type_csv_CheckedChanged() {
            // put_data reads the separator only for CSV output, and get_header forces tabs in text
            // mode, so the combo is enabled just for CSV.
            if (rdo_type_csv.Checked)
                this.cmb_csv_type.Enabled = true;
            else
                this.cmb_csv_type.Enabled = false;
        }

        /// <summary>
        ///     rdo_type_html_Click : void
        /// </summary>
        private void rdo_type_html_Click(object sender, EventArgs e) {
            // HTML selection; the CheckedChanged handler of rdo_type_html then updates the font
            // size and link options.
            this.rdo_type_txt.Checked = false;
            this.rdo_type_csv.Checked = false;
            this.rdo_type_html.Checked = true;
        }

        /// <summary>
        ///     rdo_type_html_CheckedChanged : void
        /// </summary>
        private void rdo_type_html_CheckedChanged(object sender, EventArgs e) {
            rdo_type_html_CheckedChanged();
        }

        /// <summary>
        ///     rdo_type_html_CheckedChanged : void
        /// </summary>
        private void rdo_type_html_CheckedChanged() {
            // HTML選択時の制御
            if (rdo_type_html.Checked)
                this.cmb_font_size.Enabled = true;
            else
                this.cmb_font_size.Enabled = false;


            // HTML選択かつパス名有りの場合はリンク設定有効
            if (rdo_type_html.Checked) {
                // Links are enabled only when HTML is selected and at least one of path, folder or
                // file is checked. Once disabled, the link option is stored as false for a run
                // even if it is ticked.
                if (chk_put_path.Checked || chk_put_dir.Checked || chk_put_file.Checked)
                    chk_link_type.Enabled = true;
                else
                    chk_link_type.Enabled = false;
            } else {
                chk_link_type.Enabled = false;
            }
        }

        /// <summary>
        /// btn_input_dlg_Click : void
        /// 入力ディレクトリ選択処理
        /// </summary>
        private void btn_input_dlg_Click(object sender, EventArgs e) {
            // Folder picker for the search folder. It starts at C:\ whatever the box currently
            // holds, and the box changes only when the user confirms with OK.
            var dlg = new FolderBrowserDialog();

            // 上部に表示する説明テキスト
            dlg.Description = "フォルダを選択してください";

            // ルートを「デスクトップ」にする、デフォルトでルートになるが
            // 他のフォルダを指定していた場合は、再度ルートフォルダを設定する必要がある。
            dlg.RootFolder = Environment.SpecialFolder.Desktop;

            // 最初に選択するフォルダを指定する
            dlg.SelectedPath = @"C:\";

            // ダイアログを表示する
            if (dlg.ShowDialog() == DialogResult.OK) {
                this.txt_input_file.Text = dlg.SelectedPath;
            }

            dlg.Dispose();
        }

        /// <summary>
        ///     txt_input_file_DragDrop : void
        ///     「検索するフォルダ」欄のドラッグドロップ処理
        /// </summary>
        private void txt_input_file_DragDrop(object sender, DragEventArgs e) {
            // Only the first dropped item is used, and only when it is an existing folder; a
            // dropped file leaves the box unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (Directory.Exists(files[0])) this.txt_input_file.Text = files[0];
            }
        }

        /// <summary>
        ///     txt_input_file_DragEnter : void
        ///     「検索するフォルダ」欄のドラッグ判定処理
        /// </summary>
        private void txt_input_file_DragEnter(object sender, DragEventArgs e) {
            // DragEnter decides whether a drop is allowed. The Copy effect is set only when the
            // first item is an existing folder; otherwise the effect stays None and DragDrop does
            // not run.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (Directory.Exists(files[0])) e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// btn_output_dlg_Click : void
        /// 出力ファイル選択処理
        /// </summary>
        private void btn_output_dlg_Click(object sender, EventArgs e) {
            // formの値を変数に格納
            btn_set_save_Click(false);

            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "出力するファイルを選択してください";

            // Read from the snapshot taken just above. The dialog opens in the folder of the
            // current output path, or on the desktop when that path is blank.
            var ov = (string)ht["txt_output_file"];
            var iv = (string)ht["txt_input_file"];

            var initDir = "";
            if (ov.Equals(null) || ov.Trim().Equals(""))
                initDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); // デスクトップ
            else
                initDir = Path.GetDirectoryName(ov);


            openFileDialog1.InitialDirectory = initDir;

            // The suggested name is ls, then the last segment of the search folder in brackets,
            // then the extension of the chosen format. For example, search folder C:\work\docs
            // with CSV gives ls[docs].csv, and a blank search folder gives ls.csv.
            var fn = "ls";
            if (!iv.Equals("")) fn = fn + "[" + Path.GetFileName(iv) + "]";

            if (rdo_type_csv.Checked)
                fn += ".csv";
            else if (rdo_type_html.Checked)
                fn += ".html";
            else
                fn += ".txt";

            openFileDialog1.FileName = fn;

            // 「ファイルの種類」に表示される選択肢を指定する
            openFileDialog1.Filter = "テキスト ファイル|*.txt;*.html;*.log|すべてのファイル|*.*";

            // [ファイルの種類]ボックスの最初に表示する文字列を指定する。 1だと一番目の文字列。
            openFileDialog1.FilterIndex = 2;

            // ダイアログボックスを閉じる前に現在のディレクトリを復元する
            openFileDialog1.RestoreDirectory = true;

            // 読み取り専用で開くか、読み取り専用ファイルを作成する
            openFileDialog1.ShowReadOnly = false;
            
            // ヘルプボタンを表示しない
            openFileDialog1.ShowHelp = false;

            // 存在していないファイル名を指定された場合の動作
            openFileDialog1.CheckFileExists = false;

            // CheckFileExists is false, so the user can type a new file name here, and
            // put_file_list will create that file.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                this.txt_output_file.Text = openFileDialog1.FileName;

            openFileDialog1.Dispose();
        }

        /// <summary>
        ///     txt_output_file_DragDrop : void
        ///     「ファイル出力先」欄のドラッグドロップ処理
        /// </summary>
        private void txt_output_file_DragDrop(object sender, DragEventArgs e) {
            // The output box accepts only an existing file as the first dropped item. A dropped
            // folder is ignored, so a new output file has to be typed or picked in the dialog.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (File.Exists(files[0])) this.txt_output_file.Text = files[0];
            }
        }


        /// <summary>
        ///     txt_output_file_DragEnter : void
        ///     「ファイル出力先」欄のドラッグ判定処理
        /// </summary>
        private void txt_output_file_DragEnter(object sender, DragEventArgs e) {
            // Mirrors the output drop rule, so the Copy cursor shows only for an existing file.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (File.Exists(files[0])) e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        ///     btn_close_Click_1 : void
        ///     閉じるボタン処理
        /// </summary>
        private void btn_close_Click_1(object sender, EventArgs e) {
            // After the close request, Environment.Exit ends the whole process with exit code 0.
            this.Close();
            Environment.Exit(0);
        }

        /// <summary>
        ///     btn_stop_Click : void
        ///     処理中止ボタン押下時の処理
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e) {
            // Only sets the flag; the work stops at the next check inside a loop. During a run
            // this click is handled only because those loops call Application.DoEvents.
            stop_transaction_flg = true;
        }

        /// <summary>
        ///     btn_run_Click : void
        ///     開始ボタン押下時の処理
        /// </summary>
        private void btn_run_Click(object sender, EventArgs e) {
            // Each run starts from the counting message and zeroed counters, because the timer and
            // the header read these fields.
            progress_message = static_message;

            // 処理中止フラグ初期化
            stop_transaction_flg = false;

            // 読み込み済みデータ数
            total_put_data_count = 0;

            // 総データ数
            total_data_count = 0;

            // ディレクトリ数
            dir_count = 0;

            // ファイル数
            file_count = 0;

            // タイマースタート
            timer_start();

            // formの値を変数に格納
            btn_set_save_Click(false);

            // 画面操作を無効化
            input_lock();

            // file_put returns false both for validation failures, which have already written
            // their own message, and for stops or errors. Only stops and errors set
            // stop_transaction_flg, so only they get the interrupted message here, and it replaces
            // any message written along the way.
            if (file_put()) {
                // 処理完了メッセージ
                lbl_message.ForeColor = Color.MediumBlue;
                lbl_message.Text = "リストファイルを出力しました";
            }
            else {
                if (stop_transaction_flg) {
                    // 処理中断メッセージ
                    lbl_message.ForeColor = Color.Red;
                    lbl_message.Text = "処理を中断しました";
                }
            }

            // タイマー停止
            timer_stop();

            // 画面操作を有効化
            input_unlock();
        }

        /// <summary>
        ///     btn_set_save_Click : void
        ///     設定保存ボタン押下時の処理
        /// </summary>
        private void btn_set_save_Click(object sender, EventArgs e) {
            // formの値を変数に格納
            btn_set_save_Click(true);

            // The snapshot above was taken in save mode, so the dependent checkboxes keep their
            // ticks even when disabled. On failure save_ini_data has already shown the exception
            // text, and this branch replaces it with a fixed message.
            if (save_ini_data()) {
                // 保存完了メッセージ
                lbl_message.ForeColor = Color.MediumBlue;
                lbl_message.Text = "設定を保存しました";
            }
            else {
                // 保存失敗メッセージ
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "設定の保存に失敗しました";
            }
        }

        /// <summary>
        ///     btn_set_save_Click : void
        ///     formから入力値を変数に格納
        /// </summary>
        private void btn_set_save_Click(bool save_flg) {
            // Stores every option in ht under the control's name. The output methods read ht
            // instead of the controls, so this has to run before validation or output.
            ht["txt_input_file"] = txt_input_file.Text;
            ht["txt_output_file"] = txt_output_file.Text;
            ht["chk_sub_dir"] = chk_sub_dir.Checked;
            ht["chk_set_ext"] = chk_set_ext.Checked;
            ht["txt_ext"] = txt_ext.Text;
            ht["chk_put_path"] = chk_put_path.Checked;
            ht["chk_put_dir"] = chk_put_dir.Checked;
            ht["chk_put_file"] = chk_put_file.Checked;
            ht["chk_put_attr"] = chk_put_attr.Checked;
            ht["rdo_type_txt"] = rdo_type_txt.Checked;
            ht["rdo_type_csv"] = rdo_type_csv.Checked;
            ht["cmb_csv_type"] = cmb_csv_type.SelectedItem.ToString();
            ht["rdo_type_html"] = rdo_type_html.Checked;
            ht["cmb_size_type"] = cmb_size_type.SelectedItem.ToString();
            ht["cmb_font_size"] = cmb_font_size.SelectedItem.ToString();
            ht["txt_upat_type"] = txt_upat_type.Text;

            // 入力制御有効時のチェック状態は無効でも保存を行う。
            if (save_flg) {
                // Save mode keeps the user's ticks even on disabled boxes, so they come back on
                // the next start.
                ht["chk_put_ext"] = chk_put_ext.Checked;
                ht["chk_put_size"] = chk_put_size.Checked;
                ht["chk_put_upat"] = chk_put_upat.Checked;
                ht["chk_link_type"] = chk_link_type.Checked;
            } else {
                // Run mode counts a disabled checkbox as false even when it is ticked. For
                // example, size ticked while file is unticked is stored as false, so that column
                // is left out of both the header and the rows.
                ht["chk_put_ext"] = chk_put_ext.Enabled ? chk_put_ext.Checked : chk_put_ext.Enabled;
                ht["chk_put_size"] = chk_put_size.Enabled ? chk_put_size.Checked : chk_put_size.Enabled;
                ht["chk_put_upat"] = chk_put_upat.Enabled ? chk_put_upat.Checked : chk_put_upat.Enabled;
                ht["chk_link_type"] = chk_link_type.Enabled ? chk_link_type.Checked : chk_link_type.Enabled;
            }

            ht["chk_blank_dir"] = chk_blank_dir.Checked;
        }

        /// <summary>
        ///     検索する拡張子のチェック処理
        /// </summary>
        private void chk_set_ext_CheckedChanged(object sender, EventArgs e) {
            chk_set_ext_CheckedChanged();
        }

        /// <summary>
        /// The extension box can be edited only while filtering is on; list_file_read also ignores
        /// its text when the checkbox is unticked.
        /// </summary>
        private void chk_set_ext_CheckedChanged() {
            if (chk_set_ext.Checked)
                this.txt_ext.Enabled = true;
            else
                this.txt_ext.Enabled = false;
        }

        /// <summary>
        ///     save_ini_data : bool
        ///     formの値を保存する処理
        /// </summary>
        private bool save_ini_data() {
            var return_flg = false;

            try {
                // Every value is cast out of ht, so btn_set_save_Click must have filled all keys
                // first. A missing key read as bool throws, and the catch turns that into a false
                // return.
                Properties.Settings.Default.txt_input_file = (string)ht["txt_input_file"];
                Properties.Settings.Default.txt_output_file = (string)ht["txt_output_file"];

                Properties.Settings.Default.chk_sub_dir = (bool)ht["chk_sub_dir"];
                Properties.Settings.Default.chk_set_ext = (bool)ht["chk_set_ext"];
                Properties.Settings.Default.txt_ext = (string)ht["txt_ext"];
                Properties.Settings.Default.chk_blank_dir = (bool)ht["chk_blank_dir"];

                Properties.Settings.Default.chk_put_path = (bool)ht["chk_put_path"];
                Properties.Settings.Default.chk_put_dir = (bool)ht["chk_put_dir"];
                Properties.Settings.Default.chk_put_file = (bool)ht["chk_put_file"];
                Properties.Settings.Default.chk_put_ext = (bool)ht["chk_put_ext"];
                Properties.Settings.Default.chk_put_size = (bool)ht["chk_put_size"];
                Properties.Settings.Default.chk_put_upat = (bool)ht["chk_put_upat"];
                Properties.Settings.Default.chk_put_attr = (bool)ht["chk_put_attr"];

                Properties.Settings.Default.rdo_type_txt = (bool)ht["rdo_type_txt"];
                Properties.Settings.Default.rdo_type_csv = (bool)ht["rdo_type_csv"];
                Properties.Settings.Default.rdo_type_html = (bool)ht["rdo_type_html"];

                Properties.Settings.Default.cmb_csv_type = (string)ht["cmb_csv_type"];
                Properties.Settings.Default.cmb_size_type = (string)ht["cmb_size_type"];
                Properties.Settings.Default.chk_link_type = (bool)ht["chk_link_type"];
                Properties.Settings.Default.cmb_font_size = (string)ht["cmb_font_size"];

                Properties.Settings.Default.txt_upat_type = (string)ht["txt_upat_type"];

                // Save writes the user-scoped settings to disk; until this call the assignments
                // above change only the settings object in memory.
                Properties.Settings.Default.Save();

                return_flg = true;
            } catch (Exception e) {
                // フォーム入力バリデーションチェックエラー
                lbl_message.ForeColor = Color.Red;
                // The exception text is shown here, but btn_set_save_Click replaces it with its
                // own failure message right afterwards.
                lbl_message.Text = e.Message;

                return_flg = false;
            }

            return return_flg;
        }

        /// <summary>
        ///     validation : bool
        ///     formの値をバリデーションチェック
        /// </summary>
        private bool validation() {
            // 検索フォルダ
            var iv = (string)ht["txt_input_file"];
            // Checks run in a fixed order and stop at the first failure, each leaving a red
            // message: search folder given and existing, at least one of path, folder or file,
            // extensions when filtering is on, then the output path and its folder.
            if (iv.Equals(null) || iv.Trim().Equals("")) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "検索フォルダを指定して下さい";
                return false;
            }

            if (!Directory.Exists(iv)) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "検索フォルダのパスが存在しません";
                return false;
            }

            // 出力項目
            string[] osa = {"chk_put_path", "chk_put_dir", "chk_put_file"};
            var osc = false;

            foreach (var os in osa) {
                if ((bool)ht[os]) {
                    osc = true;
                    break;
                }
            }

            if (!osc) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "出力項目を1つ以上選択して下さい";
                return false;
            }

            // 検索する拡張子にチェックがある時
            var vc = (bool)ht["chk_set_ext"];
            if (vc) {
                // 出力条件：検索する拡張子
                var ov = (string)ht["txt_ext"];
                // Only blank or whitespace text counts as empty here. A value such as "," passes
                // this check, but list_file_read then finds no pattern and the run ends with the
                // no-data message.
                if (ov == null || ov.Trim() == "") {
                    lbl_message.ForeColor = Color.Red;
                    lbl_message.Text = "検索する拡張子を指定して下さい";
                    return false;
                }
            }

            // 出力ファイルパス
            var outputPath = (string)ht["txt_output_file"];
            if (outputPath.Equals(null) || outputPath.Trim().Equals("")) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "出力ファイルを指定して下さい";
                return false;
            }

            // Only the folder part has to exist; the file itself may be new. A bare root such as
            // C:\ has no directory part, GetDirectoryName returns null, and Directory.Exists(null)
            // is false, so that path is refused.
            var outputDir = Path.GetDirectoryName(outputPath);
            if (!Directory.Exists(outputDir)) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "出力ファイルのパスが存在しません";
                return false;
            }

            return true;
        }

        /// <summary>
        ///     指定フォルダ以下のファイル情報を出力する
        /// </summary>
        private bool file_put() {
            var return_flg = false;

            string[] data_list = null;
            try {
                // The three steps pass the row array along: raw tab-separated rows, then rows
                // holding only the chosen columns, then the written file.
                if (validation()) {
                    data_list = list_file_read();
                    data_list = put_data_sanitize(data_list);
                    return_flg = put_file_list(data_list);
                }
            } catch (Exception ex) {
                // An exception that escapes the steps' own handlers, such as a failure to open the
                // output file, ends the run through on_error, which also sets the stop flag.
                on_error(ex.Message);
            }

            return return_flg;
        }

        /// <summary>
        ///     list_file_read : List
        ///     入力フォルダを配下を条件に基づきファイルを取得する
        /// </summary>
        private string[] list_file_read() {
            var vc = (string)ht["txt_ext"];
            // With filtering off, the text in the extension box is ignored and every file is
            // listed.
            if (!(bool)ht["chk_set_ext"]) vc = "";
            var vi = (string)ht["txt_input_file"];

            string[] files = null;
            string[] files1 = null;
            if (vc.Equals(null) || vc.Trim().Equals("")) {
                // 検索する拡張子欄の記載がない場合はすべてのファイルを取得する
                var pattern = "*";
                // The first call only adds files and folders to total_data_count for the progress
                // display and returns an empty array; the second call produces the rows.
                files = get_files_list(vi, pattern, true);
                files = get_files_list(vi, pattern, false);
            }
            else {
                // 検索する拡張子を,カンマ区切りで配列化する
                var exts = vc.Split(',');
                // The counting pass runs once for each listed extension, so total_data_count gets
                // each pass's matching files plus the folder count again for every extension.
                // Blank entries, as in "txt,,csv", are skipped.
                foreach (var ext in exts)
                    // 全体ファイル数カウント
                    if (!ext.Equals(null) && !ext.Trim().Equals(""))
                        files = get_files_list(vi, "*." + ext.Trim(), true);

                // 検索条件のetxを順動作させるため結果を配列に含めるようにする
                var sCol = new StringCollection();

                // Listing pass, run once per extension. Each pass repeats the folder rows, which
                // put_data_sanitize drops again, and a stop between extensions ends the loop
                // early.
                foreach (var ext in exts) {
                    if (stop_transaction_flg) break;

                    if (!ext.Equals(null) && !ext.Trim().Equals("")) {
                        // Each entry is trimmed and prefixed, so " csv" becomes the pattern *.csv.
                        files1 = get_files_list(vi, "*." + ext.Trim(), false);
                        sCol.AddRange(files1);
                    }
                }

                files = new string[sCol.Count];
                sCol.CopyTo(files, 0);
                // Descending ordinal order puts each folder's file rows, whichever extension found
                // them, before its folder-only row, as put_data_sanitize needs.
                Array.Sort(files, (a, b) => string.CompareOrdinal(b, a));
            }

            // フラグが落ちていたら後続処理を抜ける
            if (stop_transaction_flg) return new string[0];

            return files;
        }

        /// <summary>
        /// get_files_list : List
        /// 指定パスのファイル一覧取得
        /// </summary>
        /// <param name="root_path">検索ルートパス</param>
        /// <param name="pattern">検索条件</param>
        /// <param name="total_count_flg">ファイル数カウントフラグ</param>
        private string[] get_files_list(string root_path, string pattern, bool total_count_flg) {
            // Walks the folder tree breadth-first from root_path using a queue; without the
            // subfolder option only root_path itself is read. In counting mode it only adds to
            // total_data_count and returns an empty array. In listing mode it returns one
            // tab-separated row for each subfolder and each kept file.
            try {
                var vc = (bool)ht["chk_set_ext"];
                var vs = (bool)ht["chk_sub_dir"];
                var vu = (string)ht["txt_upat_type"];
                // A blank format falls back to a fixed date pattern. The format goes to
                // DateTime.ToString, so a pattern that method rejects throws, and the catch below
                // ends the run.
                if (vu.Trim() == "") vu = "yyyy年MM月dd日 HH:mm:ss";

                // 検索対象のフォルダを格納するキューを用意する
                var que = new Queue();
                var sCol = new StringCollection();
                FileInfo fInfo = null;

                // data整形用strings
                string strData;

                // 検索するフォルダのパスをキューに追加する。入力フォルダ直下が検索対象。
                que.Enqueue(root_path);

                while (que.Count > 0) {
                    // Pumps UI messages so that timer ticks and stop clicks are handled while the
                    // walk runs on the UI thread.
                    Application.DoEvents();

                    // 処理中止フラグ動作した場合の処理
                    if (stop_transaction_flg) break;

                    // キューからフォルダを取り出し
                    var folder = (string)que.Dequeue();

                    // Counting mode adds the matching files and all immediate subfolders of this
                    // folder; a folder with 3 matching files and 2 subfolders adds 5.
                    if (total_count_flg) {
                        // 検索するフォルダのファイル数・フォルダ数を総データ数に加算する。
                        var files = Directory.GetFiles(folder, pattern);
                        var folders = Directory.GetDirectories(folder);

                        total_data_count = total_data_count + files.Length;
                        total_data_count = total_data_count + folders.Length;
                    } else {
                        // フォルダ出力
                        foreach (var folderPath in Directory.GetDirectories(folder)) {
                            Application.DoEvents();
                            if (stop_transaction_flg) break;
                            // A folder row is the path followed by four tabs, so it splits into
                            // the same five fields as a file row, with every field after the first
                            // left empty.
                            sCol.Add(folderPath + "\t\t\t\t");
                        }

                        // ファイル出力
                        foreach (var filePath in Directory.GetFiles(folder, pattern)) {
                            // 処理中止フラグ動作した場合の処理
                            Application.DoEvents();
                            if (stop_transaction_flg) break;

                            // データ数カウント
                            total_put_data_count = total_put_data_count + 1;

                            // 拡張子出力条件
                            if (!vc || pattern.Equals("*" + Path.GetExtension(filePath), StringComparison.OrdinalIgnoreCase)) {
                                // A file is kept only when filtering is off or its extension
                                // equals the pattern's extension, ignoring case.
                                // Directory.GetFiles matches a three-letter pattern such as *.htm
                                // against longer extensions like .html, and this check drops
                                // those. The read counter above counts every file before this
                                // check.
                                fInfo = new FileInfo(filePath);

                                var strDir = fInfo.DirectoryName;
                                var ext = fInfo.Extension;
                                var upat = fInfo.LastWriteTime.ToString(vu);
                                var flSize = fInfo.Length;

                                // File row fields, in order: containing folder, full file path,
                                // extension with its dot, size in bytes, formatted modified time.
                                // For example, C:\a\b.txt gives C:\a, C:\a\b.txt, .txt, its byte
                                // count and the time.
                                strData = "";
                                strData = strData + strDir + "\t";
                                strData = strData + filePath + "\t";
                                strData = strData + ext + "\t";
                                strData = strData + flSize + "\t";
                                strData += upat;
                                sCol.Add(strData);
                                // file_count counts only kept files and becomes the file total in
                                // the header.
                                file_count++;
                            }
                        }
                    }

                    // サブフォルダも探す場合
                    if (vs) {
                        // サブディレクトリを探してキューに追加する
                        var subdirPaths = Directory.GetDirectories(folder);
                        // Subfolders join the queue behind the folders already waiting, so the
                        // tree is read level by level.
                        foreach (var subdirPath in subdirPaths) que.Enqueue(subdirPath);
                    }
                }

                // Counting mode has no rows to return.
                if (total_count_flg) return new string[0];
                var returnArray = new string[sCol.Count];
                sCol.CopyTo(returnArray, 0);
                // A folder's own row is added while its parent is read, before that folder's
                // files. Reversing therefore puts each folder's files ahead of its folder row, and
                // put_data_sanitize relies on that order to drop folder rows for folders that have
                // files.
                Array.Reverse(returnArray);
                return returnArray;
            } catch (Exception ex) {
                // Any filesystem error, such as a folder that cannot be read, stops the whole run
                // through on_error and yields no rows.
                on_error(ex.Message);
            }

            return new string[0];
        }

        /// <summary>
        /// put_data_sanitize : List
        /// 出力データ選択
        /// </summary>
        private string[] put_data_sanitize(string[] data) {
            // Turns raw five-field rows into rows that hold only the selected columns. It drops
            // folder rows for folders that already have file rows, or every folder row when only
            // folders with files are wanted. It then removes duplicates, sorts the rows and sets
            // dir_count.
            string[] returnStr = null;

            try {
                var vpath = (bool)ht["chk_put_path"];
                var vdir = (bool)ht["chk_put_dir"];
                var vfile = (bool)ht["chk_put_file"];
                var vext = (bool)ht["chk_put_ext"];
                var vutype = (bool)ht["chk_put_upat"];
                var vsize = (bool)ht["chk_put_size"];
                var vblank = (bool)ht["chk_blank_dir"];

                var resultCol = new StringCollection();
                var nullCheckCol = new StringCollection();
                var result = string.Empty;

                string[] strings;
                var strDir = "";
                string[] strDirList;
                var file = "";
                var ext = "";
                var upat = "";
                var size = "";
                foreach (var str in data) {
                    Application.DoEvents();
                    strings = str.Split('\t');
                    // Only five-field rows are handled here; folder rows and file rows both split
                    // into five.
                    if (strings.Length == 5) {
                        strDir = strings[0];
                        file = strings[1];
                        ext = strings[2];
                        size = strings[3];
                        upat = strings[4];

                        // Folder rows have an empty size, so only file sizes get converted.
                        if (size != "") size = size_convert(size);

                        result = "";
                        // Both the path and the folder columns carry the full containing folder
                        // here; put_file_list later shortens the folder column to its last
                        // segment. Each field ends with a tab, so a row splits into seven parts
                        // with an empty last one, which put_file_list reuses for attributes.
                        result += vpath ? strDir + "\t" : "\t";
                        result += vdir ? strDir + "\t" : "\t";
                        result += vfile ? file + "\t" : "\t";
                        result += vext ? ext + "\t" : "\t";
                        result += vsize ? size + "\t" : "\t";
                        result += vutype ? upat + "\t" : "\t";

                        // A file row is always kept, and its folder is recorded in nullCheckCol.
                        if (strDir != "" && file != "") {
                            resultCol.Add(result);
                            nullCheckCol.Add(strDir);
                        } else {
                            // フォルダのみの行を出力に含める
                            if (strDir != "" && !vblank)
                                if (!nullCheckCol.Contains(strDir)) {
                                    // A folder-only row is kept only when blank folders are
                                    // allowed and no earlier row named the same folder. For
                                    // example, once C:\a\x.txt has been seen, the row for C:\a is
                                    // dropped, while an empty C:\b is kept.
                                    resultCol.Add(result);
                                    nullCheckCol.Add(strDir);
                                }
                        }
                    }
                }

                returnStr = new string[resultCol.Count];
                resultCol.CopyTo(returnStr, 0);
                // Distinct removes the duplicate rows that appear when the same file matches more
                // than one listed extension. The sort then decides the final output
                // order, so the reverse in get_files_list has no effect on it.
                returnStr = returnStr.Distinct().ToArray();
                // Array.Sort on strings compares using the current culture. Each row starts with
                // whichever selected column comes first, or with a tab when path is not selected.
                Array.Sort(returnStr);

                strDirList = new string[nullCheckCol.Count];
                nullCheckCol.CopyTo(strDirList, 0);
                strDirList = strDirList.Distinct().ToArray();
                // dir_count is the number of distinct folders that have a file row or a kept
                // folder row; the header shows it as the folder total.
                dir_count = strDirList.Length;
            }
            catch (Exception ex) {
                on_error(ex.Message);
                // On error the run gets no rows; on_error has already set the stop flag.
                returnStr = new string[0];
            }

            return returnStr;
        }

        /// <summary>
        /// put_file_list : bool
        /// データをファイル出力
        /// </summary>
        private bool put_file_list(string[] file_list) {
            var printFlg = false;

            // Empty input, from filters that matched nothing or from an earlier stop, leaves the
            // output file untouched and returns false.
            if (file_list.Count() == 0) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = "出力するデータが存在しません";
                return printFlg;
            }

            var vt = (bool)ht["rdo_type_txt"];
            var vc = (bool)ht["rdo_type_csv"];
            var vh = (bool)ht["rdo_type_html"];
            var ov = (string)ht["txt_output_file"];

            var strData = "";
            string[] arrayData = null;
            var strDir = "";
            var strParentDir = "";
            var file = "";
            var ext = "";
            var size = "";
            var upat = "";
            var attr = "";
            var attrSp = "";
            var joinedAttr = "";
            FileInfo fInfo = null;
            FileInfo pInfo = null;
            DirectoryInfo dInfo = null;

            var putHeader = get_header();

            // 出力先ファイル名を渡して、StreamWriterオブジェクトを取得
            // 第二引数は、上書き：false、追記：true
            var sw = new StreamWriter(ov, false, Encoding.GetEncoding("shift_jis"));

            // The writer is opened before this try, so a failure to open goes to file_put's
            // handler. Once it is open, finally closes it even when writing fails.
            try {
                sw.Write(putHeader + Environment.NewLine);
                foreach (var str in file_list) {
                    Application.DoEvents();

                    // Each row splits into seven parts: path, folder, file path, extension, size,
                    // time, and the empty part left by the trailing tab.
                    arrayData = str.Split('\t');
                    var dirORfilePath = "";
                    // The last non-empty of the first three columns wins, so the file path beats
                    // the folder column and the folder column beats the path column. This is what
                    // tells file rows from folder rows; with only folder name ticked, the full
                    // path held in the folder column is used.
                    dirORfilePath = arrayData[0] != "" ? arrayData[0] : dirORfilePath;
                    dirORfilePath = arrayData[1] != "" ? arrayData[1] : dirORfilePath;
                    dirORfilePath = arrayData[2] != "" ? arrayData[2] : dirORfilePath;

                    if (File.Exists(dirORfilePath)) {
                        fInfo = new FileInfo(dirORfilePath);
                        strDir = fInfo.DirectoryName;

                        // FileInfo on the folder path is used only for Name, which gives the last
                        // segment; C:\work\docs gives docs.
                        pInfo = new FileInfo(strDir);
                        strParentDir = pInfo.Name;

                        file = fInfo.Name;
                        ext = arrayData[3];
                        // After put_data_sanitize, index 4 holds size and index 5 holds time. They
                        // are read crosswise here and written back to the same slots below.
                        upat = arrayData[5];
                        size = arrayData[4];

                        // ファイル属性
                        attr = fInfo.IsReadOnly ? "読み取り専用" : "";

                        // 隠し属性
                        attrSp = (fInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden ? "隠し属性" : "";
                    } else if (Directory.Exists(dirORfilePath)) {
                        dInfo = new DirectoryInfo(dirORfilePath);

                        strDir = dirORfilePath;
                        strParentDir = dInfo.Name;

                        file = "";
                        ext = arrayData[3];
                        upat = arrayData[5];
                        size = arrayData[4];

                        // フォルダに読み取り専用属性は出力しない
                        attr = "";

                        // 隠し属性
                        attrSp = (dInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden ? "隠し属性" : "";
                    }

                    // The attribute text joins both markers with " / " when both apply, so a
                    // read-only hidden file gets 読み取り専用 / 隠し属性; when neither applies it stays
                    // empty.
                    joinedAttr = "";
                    if (attr != "" && attrSp == "") joinedAttr = attr;
                    if (attr == "" && attrSp != "") joinedAttr = attrSp;
                    if (attr != "" && attrSp != "") joinedAttr = attr + " / " + attrSp;

                    // The slots are rewritten into the fixed order put_data reads: full folder
                    // path, folder name, file name, extension, size, time, attributes.
                    arrayData[0] = strDir;
                    arrayData[1] = strParentDir;
                    arrayData[2] = file;
                    arrayData[3] = ext;
                    arrayData[4] = size;
                    arrayData[5] = upat;
                    arrayData[6] = joinedAttr;

                    strData = "";
                    // The format is checked in the order text, CSV, HTML. Each row gets a line
                    // break here, and HTML rows already end with one inside put_data.
                    if (vt)
                        strData = put_data(arrayData, "txt") + Environment.NewLine;
                    else if (vc)
                        strData = put_data(arrayData, "csv") + Environment.NewLine;
                    else if (vh) strData = put_data(arrayData, "html") + Environment.NewLine;

                    sw.Write(strData);
                }

                // フッター書き出し
                var footer = get_footer();
                // get_footer already ends with a line break, so the file ends with an extra blank
                // line.
                sw.Write(footer + Environment.NewLine);
                printFlg = true;
            } catch (Exception ex) {
                lbl_message.ForeColor = Color.Red;
                lbl_message.Text = ex.Message;
            } finally {
                sw.Close();
            }

            return printFlg;
        }

        /// <summary>
        /// get_header : string
        /// ヘッダ書き出し
        /// </summary>
        private string get_header() {
            // Builds the text that comes before the rows: file and folder totals, then a label
            // line in text and CSV modes, or a full HTML head with styles and a table header row
            // in HTML mode.
            var vt = (bool)ht["rdo_type_txt"];
            var vc = (bool)ht["rdo_type_csv"];
            var vh = (bool)ht["rdo_type_html"];

            var vpath = (bool)ht["chk_put_path"];
            var vdir = (bool)ht["chk_put_dir"];
            var vfile = (bool)ht["chk_put_file"];
            var vext = (bool)ht["chk_put_ext"];
            var vupat = (bool)ht["chk_put_upat"];
            var vsize = (bool)ht["chk_put_size"];
            var vattr = (bool)ht["chk_put_attr"];
            var vfont = (string)ht["cmb_font_size"];

            // Read from the combo box itself, not from the ht snapshot.
            var vssep = cmb_csv_type.SelectedItem.ToString();

            // セパレータ
            var sep = "\t";
            // Maps the combo text to a separator; 無し keeps the tab default here.
            switch (vssep) {
                case "無し":
                    break;
                case "カンマ":
                    sep = ",";
                    break;
                case "タブ":
                    sep = "\t";
                    break;
                case "スペース":
                    sep = " ";
                    break;
                case "スラッシュ":
                    sep = "/";
                    break;
            }

            var strHeader = "";
            if (vt || vc) {
                // Text mode always uses tabs, whatever the combo shows.
                if (vt) sep = "\t";
                // The file total is shown only when file names are output, and the folder total
                // only when path or folder is; otherwise 0 is printed. Both come from counters
                // filled in by the read and filter steps.
                strHeader += vfile ? "ファイル数：" + file_count : "ファイル数：0";
                strHeader += Environment.NewLine;
                strHeader += vpath || vdir ? "フォルダ数：" + dir_count : "フォルダ数：0";
                strHeader += Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader += Environment.NewLine;

                // The label line starts right after the blank lines, so EndsWith(NewLine) is true
                // only for the first label; each later label gets the separator in front. With
                // path and file and a comma separator this gives [ パス名 ],[ ファイル名 ], without the
                // quotes used for CSV data.
                if (vpath) strHeader += "[ パス名 ]";
                if (vdir) strHeader += !strHeader.EndsWith(Environment.NewLine) ? sep + "[ フォルダ名 ]" : "[ フォルダ名 ]";
                if (vfile) strHeader += !strHeader.EndsWith(Environment.NewLine) ? sep + "[ ファイル名 ]" : "[ ファイル名 ]";
                if (vext) strHeader += !strHeader.EndsWith(Environment.NewLine) ? sep + "[ 拡張子 ]" : "[ 拡張子 ]";
                if (vsize) strHeader += !strHeader.EndsWith(Environment.NewLine) ? sep + "[ サイズ ]" : "[ サイズ ]";
                if (vupat) strHeader += !strHeader.EndsWith(Environment.NewLine) ? sep + "[ 更新日時 ]" : "[ 更新日時 ]";
                if (vattr) strHeader += !strHeader.EndsWith(Environment.NewLine) ? sep + "[ 属性 ]" : "[ 属性 ]";
            } else if (vh) {
                // The HTML head declares shift_jis to match the writer's encoding and takes the
                // table font size from the saved combo value.
                strHeader = strHeader + "<html>" + Environment.NewLine;
                strHeader = strHeader + "<head>" + Environment.NewLine;
                strHeader = strHeader + "<meta charset=shift_jis>" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "<style>" + Environment.NewLine;
                strHeader = strHeader + "  table {" + Environment.NewLine;
                strHeader = strHeader + "    font-size: " + vfont + ";" + Environment.NewLine;
                strHeader = strHeader + "    border-collapse: collapse;" + Environment.NewLine;
                strHeader = strHeader + "    line-height:1.4;" + Environment.NewLine;
                strHeader = strHeader + "    font-family:Arial, sans-serif;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  tr.header {" + Environment.NewLine;
                strHeader = strHeader + "    font-weight: bold;" + Environment.NewLine;
                strHeader = strHeader + "    background-color: pink;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  td {" + Environment.NewLine;
                strHeader = strHeader + "    margin:5px; padding:5px;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  td.right {" + Environment.NewLine;
                strHeader = strHeader + "    text-align:right;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  a.icon {" + Environment.NewLine;
                strHeader = strHeader + "    -webkit-padding-start: 1.5em;" + Environment.NewLine;
                strHeader = strHeader + "    text-decoration: none;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  a.icon:hover {" + Environment.NewLine;
                strHeader = strHeader + "    text-decoration: underline;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  a.file {" + Environment.NewLine;
                // Background images for the link classes are embedded as data URLs in the style
                // sheet, so the page needs no separate image files.
                strHeader = strHeader + "    background : url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAABnRSTlMAAAAAAABupgeRAAABHUlEQVR42o2RMW7DIBiF3498iHRJD5JKHurL+CRVBp+i2T16tTynF2gO0KSb5ZrBBl4HHDBuK/WXACH4eO9/CAAAbdvijzLGNE1TVZXfZuHg6XCAQESAZXbOKaXO57eiKG6ft9PrKQIkCQqFoIiQFBGlFIB5nvM8t9aOX2Nd18oDzjnPgCDpn/BH4zh2XZdlWVmWiUK4IgCBoFMUz9eP6zRN75cLgEQhcmTQIbl72O0f9865qLAAsURAAgKBJKEtgLXWvyjLuFsThCSstb8rBCaAQhDYWgIZ7myM+TUBjDHrHlZcbMYYk34cN0YSLcgS+wL0fe9TXDMbY33fR2AYBvyQ8L0Gk8MwREBrTfKe4TpTzwhArXWi8HI84h/1DfwI5mhxJamFAAAAAElFTkSuQmCC ') left top no-repeat;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  a.dir {" + Environment.NewLine;
                strHeader = strHeader + "    background : url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAd5JREFUeNqMU79rFUEQ/vbuodFEEkzAImBpkUabFP4ldpaJhZXYm/RiZWsv/hkWFglBUyTIgyAIIfgIRjHv3r39MePM7N3LcbxAFvZ2b2bn22/mm3XMjF+HL3YW7q28YSIw8mBKoBihhhgCsoORot9d3/ywg3YowMXwNde/PzGnk2vn6PitrT+/PGeNaecg4+qNY3D43vy16A5wDDd4Aqg/ngmrjl/GoN0U5V1QquHQG3q+TPDVhVwyBffcmQGJmSVfyZk7R3SngI4JKfwDJ2+05zIg8gbiereTZRHhJ5KCMOwDFLjhoBTn2g0ghagfKeIYJDPFyibJVBtTREwq60SpYvh5++PpwatHsxSm9QRLSQpEVSd7/TYJUb49TX7gztpjjEffnoVw66+Ytovs14Yp7HaKmUXeX9rKUoMoLNW3srqI5fWn8JejrVkK0QcrkFLOgS39yoKUQe292WJ1guUHG8K2o8K00oO1BTvXoW4yasclUTgZYJY9aFNfAThX5CZRmczAV52oAPoupHhWRIUUAOoyUIlYVaAa/VbLbyiZUiyFbjQFNwiZQSGl4IDy9sO5Wrty0QLKhdZPxmgGcDo8ejn+c/6eiK9poz15Kw7Dr/vN/z6W7q++091/AQYA5mZ8GYJ9K0AAAAAASUVORK5CYII= ') left top no-repeat;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  a.up {" + Environment.NewLine;
                strHeader = strHeader + "    background : url('data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAmlJREFUeNpsU0toU0EUPfPysx/tTxuDH9SCWhUDooIbd7oRUUTMouqi2iIoCO6lceHWhegy4EJFinWjrlQUpVm0IIoFpVDEIthm0dpikpf3ZuZ6Z94nrXhhMjM3c8895977BBHB2PznK8WPtDgyWH5q77cPH8PpdXuhpQT4ifR9u5sfJb1bmw6VivahATDrxcRZ2njfoaMv+2j7mLDn93MPiNRMvGbL18L9IpF8h9/TN+EYkMffSiOXJ5+hkD+PdqcLpICWHOHc2CC+LEyA/K+cKQMnlQHJX8wqYG3MAJy88Wa4OLDvEqAEOpJd0LxHIMdHBziowSwVlF8D6QaicK01krw/JynwcKoEwZczewroTvZirlKJs5CqQ5CG8pb57FnJUA0LYCXMX5fibd+p8LWDDemcPZbzQyjvH+Ki1TlIciElA7ghwLKV4kRZstt2sANWRjYTAGzuP2hXZFpJ/GsxgGJ0ox1aoFWsDXyyxqCs26+ydmagFN/rRjymJ1898bzGzmQE0HCZpmk5A0RFIv8Pn0WYPsiu6t/Rsj6PauVTwffTSzGAGZhUG2F06hEc9ibS7OPMNp6ErYFlKavo7MkhmTqCxZ/jwzGA9Hx82H2BZSw1NTN9Gx8ycHkajU/7M+jInsDC7DiaEmo1bNl1AMr9ASFgqVu9MCTIzoGUimXVAnnaN0PdBBDCCYbEtMk6wkpQwIG0sn0PQIUF4GsTwLSIFKNqF6DVrQq+IWVrQDxAYQC/1SsYOI4pOxKZrfifiUSbDUisif7XlpGIPufXd/uvdvZm760M0no1FZcnrzUdjw7au3vu/BVgAFLXeuTxhTXVAAAAAElFTkSuQmCC ') left top no-repeat;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "  html[dir=rtl] a {" + Environment.NewLine;
                strHeader = strHeader + "    background-position-x: right;" + Environment.NewLine;
                strHeader = strHeader + "  }" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "</style>" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "<title id=title></title>" + Environment.NewLine;
                strHeader += Environment.NewLine;
                strHeader = strHeader + "</head>" + Environment.NewLine;
                strHeader = strHeader + "<body>" + Environment.NewLine;
                strHeader = strHeader + "<br/>" + Environment.NewLine;
                strHeader += vfile ? "ファイル数：" + file_count : "ファイル数：0";
                strHeader = strHeader + "<br/>" + Environment.NewLine;
                strHeader += vpath || vdir ? "フォルダ数：" + dir_count : "フォルダ数：0";
                strHeader = strHeader + "<br/>" + Environment.NewLine;
                strHeader = strHeader + "<br/>" + Environment.NewLine;

                // Header cells follow the same column order and switches as put_data, so each
                // row's cells line up under these headings.
                strHeader = strHeader + "<table border=-1>" + Environment.NewLine;
                strHeader = strHeader + "<tr class='header'>" + Environment.NewLine;
                if (vpath) strHeader = strHeader + "<th>パス名</th>" + Environment.NewLine;
                if (vdir) strHeader = strHeader + "<th>フォルダ名</th>" + Environment.NewLine;
                if (vfile) strHeader = strHeader + "<th>ファイル名</th>" + Environment.NewLine;
                if (vext) strHeader = strHeader + "<th>拡張子</th>" + Environment.NewLine;
                if (vsize) strHeader = strHeader + "<th>サイズ</th>" + Environment.NewLine;
                if (vupat) strHeader = strHeader + "<th>更新日時</th>" + Environment.NewLine;
                if (vattr) strHeader = strHeader + "<th>属性</th>" + Environment.NewLine;
                strHeader = strHeader + "</tr>";
            }


            return strHeader;
        }

        /// <summary>
        /// get_footer : string
        /// フッタ書き出し
        /// </summary>
        private string get_footer() {
            // Only HTML needs closing tags; every format gets a trailing line break.
            var vh = (bool)ht["rdo_type_html"];
            var strFooter = "";

            if (vh) {
                strFooter = strFooter + "</table>" + Environment.NewLine;
                strFooter = strFooter + "</body>" + Environment.NewLine;
                strFooter = strFooter + "</html>" + Environment.NewLine;
            }

            return strFooter + Environment.NewLine;
        }

        /// <summary>
        /// Formats one seven-slot row from put_file_list as a text or CSV line, or as an HTML table
        /// row, including only the columns ticked in the snapshot.
        /// </summary>
        private string put_data(string[] data, string type) {
            var vpath = (bool)ht["chk_put_path"];
            var vdir = (bool)ht["chk_put_dir"];
            var vfile = (bool)ht["chk_put_file"];
            var vext = (bool)ht["chk_put_ext"];
            var vutype = (bool)ht["chk_put_upat"];
            var vsize = (bool)ht["chk_put_size"];
            var vattr = (bool)ht["chk_put_attr"];
            var ovssep = (string)ht["cmb_csv_type"];
            var ovlinkType = (bool)ht["chk_link_type"];

            var strDir = data[0];
            var strParentDir = data[1];
            var file = data[2];
            var ext = data[3];
            var size = data[4];
            var upat = data[5];
            var attr = data[6];

            var result = "";
            if (type == "txt" || type == "csv") {
                // セパレータ
                var sep = "\t";

                // ファイル出力の為"付き対応
                var ex = "";

                // CSVは選択したセパレータを使用し、値を"で囲む
                if (type == "csv") {
                    // The CSV separator comes from the snapshot. 無し joins values with nothing, so
                    // only the quotes sit between them, as in "a""b".
                    if (ovssep == "カンマ") sep = ",";
                    if (ovssep == "タブ") sep = "\t";
                    if (ovssep == "スペース") sep = " ";
                    if (ovssep == "スラッシュ") sep = "/";
                    if (ovssep == "無し") sep = "";
                    ex = "\"";
                }

                // A separator goes in only when result already holds something. CSV with comma,
                // path C:\a and file b.txt gives "C:\a","b.txt".
                if (vpath) result += result != "" ? sep + ex + strDir + ex : ex + strDir + ex;
                if (vdir) result += result != "" ? sep + ex + strParentDir + ex : ex + strParentDir + ex;
                if (vfile) result += result != "" ? sep + ex + file + ex : ex + file + ex;
                if (vext) result += result != "" ? sep + ex + ext + ex : ex + ext + ex;
                if (vsize) result += result != "" ? sep + ex + size + ex : ex + size + ex;
                if (vutype) result += result != "" ? sep + ex + upat + ex : ex + upat + ex;
                if (vattr) result += result != "" ? sep + ex + attr + ex : ex + attr + ex;
            } else if (type == "html") {
                // The link target for a file is the folder path and the file name joined with a
                // backslash.
                var fileNoTag = strDir + @"\" + file;

                // A row with no path, folder name or file name produces no HTML at all.
                if (strDir != "" || strParentDir != "" || file != "") {
                    result = result + "<tr>" + Environment.NewLine;

                    // Values are HTML-encoded before they go into cells and href attributes, so
                    // characters such as & or < in names show as text.
                    var strDirHtml = WebUtility.HtmlEncode(strDir);

                    string strDirWk;
                    if (vpath) {
                        strDirWk = strDirHtml;
                        // With links on, the path cell links to the folder itself, using the dir
                        // and icon classes from the header styles.
                        if (ovlinkType) strDirWk = "<a class='dir icon' href=\"" + strDirHtml + "\">" + strDirHtml + "</a>";
                        result = result + "<td>" + strDirWk + "</td>" + Environment.NewLine;
                    }

                    string dirWk;
                    if (vdir) {
                        dirWk = WebUtility.HtmlEncode(strParentDir);
                        // The folder name cell links to the same full folder path.
                        if (ovlinkType) dirWk = "<a class='dir icon' href=\"" + strDirHtml + "\">" + dirWk + "</a>";
                        result = result + "<td>" + dirWk + "</td>" + Environment.NewLine;
                    }

                    string fileWk;
                    if (vfile) {
                        fileWk = WebUtility.HtmlEncode(file);
                        // Folder rows have no file name, so they get an empty cell without a link,
                        // which keeps the columns aligned.
                        if (file != "") {
                            if (ovlinkType) fileWk = "<a class='file icon' href=\"" + WebUtility.HtmlEncode(fileNoTag) + "\">" + fileWk + "</a>";
                            result = result + "<td>" + fileWk + "</td>" + Environment.NewLine;
                        } else {
                            result = result + "<td>" + fileWk + "</td>" + Environment.NewLine;
                        }
                    }

                    if (vext)
                        result = result + "<td>" + WebUtility.HtmlEncode(ext) + "</td>" + Environment.NewLine;

                    // Sizes use the right-aligned cell class from the header styles.
                    if (vsize)
                        result = result + "<td class='right'>" + WebUtility.HtmlEncode(size) + "</td>" + Environment.NewLine;

                    if (vutype)
                        result = result + "<td>" + WebUtility.HtmlEncode(upat) + "</td>" + Environment.NewLine;

                    if (vattr)
                        result = result + "<td>" + WebUtility.HtmlEncode(attr) + "</td>" + Environment.NewLine;

                    result = result + "</tr>" + Environment.NewLine;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the unit from the combo box directly. The size is divided by 1024 for each step up
        /// from bytes, rounded to two decimals away from zero, and then the unit text is appended;
        /// 無し appends nothing. For example, 1536 with KB gives 1.5KB, and with 無し gives 1536.
        /// </summary>
        private string size_convert(string str_file_size) {
            var ovt = cmb_size_type.SelectedItem.ToString();
            // double.Parse uses the current culture; the input is the whole-number byte count that
            // get_files_list wrote.
            double file_size = double.Parse(str_file_size);
            switch (ovt) {
                case "無し":
                    file_size = Math.Round(file_size, 2, MidpointRounding.AwayFromZero);
                    ovt = "";
                    break;
                case "Byte":
                    file_size = Math.Round(file_size, 2, MidpointRounding.AwayFromZero);
                    break;
                case "KB":
                    file_size = Math.Round(file_size / 1024, 2, MidpointRounding.AwayFromZero);
                    break;
                case "MB":
                    file_size = Math.Round(file_size / 1024 / 1024, 2, MidpointRounding.AwayFromZero);
                    break;
                case "GB":
                    file_size = Math.Round(file_size / 1024 / 1024 / 1024, 2, MidpointRounding.AwayFromZero);
                    break;
            }

            // Default double formatting shows no decimals for whole values, so 5242880 with MB
            // gives 5MB.
            return file_size + ovt;
        }

        /// <summary>
        /// Sets the stop flag so the remaining loops end and btn_run_Click reports the run as
        /// interrupted, then shows the error in a modal box.
        /// </summary>
        private void on_error(string msg) {
            stop_transaction_flg = true;
            MessageBox.Show("下記のエラーが発生した為、処理を中断します。\n\nエラー内容\n" + msg, "エラーが発生しました!");
        }

        /// <summary>
        /// Shows the counting message and starts a one-second Windows Forms timer. Its ticks run on
        /// the UI thread, so they arrive only while the run pumps messages through
        /// Application.DoEvents.
        /// </summary>
        private void timer_start() {
            lbl_message.ForeColor = Color.MediumBlue;
            lbl_message.Text = progress_message;
            timer = new Timer();
            timer.Tick += timer_Tick;
            timer.Interval = 1000; // 1 秒
            timer.Enabled = true;
        }

        /// <summary>
        /// Only disables the timer; the next run replaces the instance.
        /// </summary>
        private void timer_stop() {
            timer.Enabled = false;
        }

        /// <summary>
        /// On each tick with no stop flagged, shows either a percentage or one more dot. Dots are
        /// added while nothing has been read yet, for example during the counting pass, and the
        /// text resets once it is longer than 100 characters.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            Application.DoEvents();
            if (!stop_transaction_flg) {
                if (lbl_message.Text.Length > 100) lbl_message.Text = progress_message;

                // Progress is files read so far over the counted total. That total also includes
                // folders, so when folders exist the value stays below 100 even at the end. For
                // example, 250 read of 1000 gives 25.0, shown as 25% (250/1000).
                if (total_data_count > 0 && total_put_data_count > 0) {
                    var rt = (double)total_put_data_count / total_data_count;
                    rt = rt * 100;
                    var tm = Math.Round(rt, 1, MidpointRounding.AwayFromZero);

                    // Values above 100 show a fixed generating message instead of a percentage.
                    if (tm > 100) {
                        lbl_message.Text = "リストファイル生成中です...";
                        return;
                    }

                    // The "#,0" format rounds to a whole number, so 33.3 shows as 33.
                    var va = tm.ToString("#,0");

                    lbl_message.Text =
                        "ファイルデータ読み込み中です... " + va + "%" + "  (" + total_put_data_count + "/" + total_data_count + ")";
                } else {
                    lbl_message.Text += ".";
                }
            }
        }
    }
}
