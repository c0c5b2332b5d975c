/*
 * Tests MainForm end to end through its private controls, reached by reflection. Each test builds
 * a small folder tree in its own temp directory, opens a fresh window, changes controls as a user
 * would, clicks buttons, then checks the written list file and the status label. Export is the
 * shared path: it resets settings, opens the form, fills in both paths, runs the test's setup and
 * clicks the run button. The fields hold the temp root, the search folder and the current window,
 * which Open replaces and Dispose tears down with the tree.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FileListExport;
using Xunit;
using Settings = ls_a.Properties.Settings;

// Drives MainForm as Program creates it. The designer binds every control to Settings.Default,
// so each test starts from the defaults.
public class MainFormTests : IDisposable {
    /// <summary>
    /// Every test file gets this write time, so the time column in the expected rows never changes
    /// between runs.
    /// </summary>
    static readonly DateTime Stamp = new DateTime(2024, 1, 2, 9, 5, 3);
    /// <summary>
    /// A random name under the temp path gives each test instance its own tree, and Dispose deletes
    /// the whole tree.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string input;
    MainForm form;

    public MainFormTests() {
        Settings.Default.Reset();
        input = Path.Combine(dir, "in");
        // Builds in/sub and in/empty; empty never holds a file, so it shows up only where folders
        // without files are listed.
        Directory.CreateDirectory(Path.Combine(input, "sub"));
        Directory.CreateDirectory(Path.Combine(input, "empty"));
        MakeFile("a.txt", 5);
        // 1536 bytes is exactly 1.5 × 1024, which gives the fractional KB value the size tests
        // expect.
        MakeFile("B.csv", 1536);
        MakeFile(Path.Combine("sub", "c.txt"), 1);
    }

    public void Dispose() {
        form?.Dispose();
        // Deletes recursively, so every file a test adds under the input folder goes with it.
        Directory.Delete(dir, true);
    }

    string MakeFile(string name, int size) {
        var path = Path.Combine(input, name);
        File.WriteAllText(path, new string('x', size));
        File.SetLastWriteTime(path, Stamp);
        return path;
    }

    void Open() {
        // Disposes any earlier window first, because tests that export several times open a new
        // window each time.
        form?.Dispose();
        form = new MainForm();
        form.Show();
    }

    /// <summary>
    /// Reads a private instance field by name; a misspelt name makes GetField return null, and the
    /// test then fails with a NullReferenceException.
    /// </summary>
    T Get<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    void Check(string name, bool value) => Get<CheckBox>(name).Checked = value;

    string Message => Get<Label>("lbl_message").Text;

    // Opens a new window on the test folder, lets setup change it as a user would, clicks 出力
    // and returns the written file, or null when none was written.
    string Export(Action setup = null, string name = "out.txt") {
        var output = Path.Combine(dir, name);
        // The stale output is removed first, so a run that writes nothing returns null instead of
        // an earlier file's text.
        if (File.Exists(output)) File.Delete(output);
        Settings.Default.Reset();
        Open();
        Get<TextBox>("txt_input_file").Text = input;
        Get<TextBox>("txt_output_file").Text = output;
        setup?.Invoke();
        Get<Button>("btn_run").PerformClick();
        // Decodes the file as shift_jis, so the Japanese headers and messages compare as written.
        return File.Exists(output) ? File.ReadAllText(output, Encoding.GetEncoding("shift_jis")) : null;
    }

    static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines);

    DragEventArgs Drop(string name, string path) {
        // The event starts with Effect None and allows only Copy, so a DragEnter handler that
        // accepts has to set Copy itself.
        var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
        // Calls the private handler with a null sender, and the returned args expose the Effect
        // that the handler chose.
        typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        return e;
    }

    void AssertDropTakes(string box, string taken, string refused) {
        // The refused path goes first: the box must still be empty after its drop, which only
        // proves something before the accepted path fills it.
        Assert.Equal(DragDropEffects.None, Drop(box + "_DragEnter", refused).Effect);
        Drop(box + "_DragDrop", refused);
        Assert.Equal("", Get<TextBox>(box).Text);

        Assert.Equal(DragDropEffects.Copy, Drop(box + "_DragEnter", taken).Effect);
        Drop(box + "_DragDrop", taken);
        Assert.Equal(taken, Get<TextBox>(box).Text);
    }

    [Fact]
    public void Start_ShowsSavedSettingsAndSetsDependentControls() {
        Settings.Default.txt_input_file = input;
        Settings.Default.chk_sub_dir = true;
        Settings.Default.cmb_size_type = "MB";
        Open();

        Assert.Equal(input, Get<TextBox>("txt_input_file").Text);
        Assert.True(Get<CheckBox>("chk_sub_dir").Checked);
        // rdo_type_txt is checked by default, so the CSV and font-size choices start greyed out;
        // txt_ext is greyed out because the extension filter is off by default.
        Assert.True(Get<RadioButton>("rdo_type_txt").Checked);
        Assert.Equal("MB", Get<ComboBox>("cmb_size_type").SelectedItem);
        Assert.False(Get<ComboBox>("cmb_csv_type").Enabled);
        Assert.False(Get<ComboBox>("cmb_font_size").Enabled);
        Assert.False(Get<TextBox>("txt_ext").Enabled);
    }

    [Fact]
    public void SearchFolderDrop_TakesAFolderAndRefusesAFile() {
        Open();
        AssertDropTakes("txt_input_file", input, Path.Combine(input, "a.txt"));
    }

    [Fact]
    public void OutputFileDrop_TakesAnExistingFileAndRefusesAFolder() {
        Open();
        AssertDropTakes("txt_output_file", Path.Combine(input, "a.txt"), input);
    }

    [Fact]
    public void TextExport_WritesCountsHeaderAndSortedRowsThenGivesControlsBack() {
        // groupBox8 is switched off before the run, and afterwards it must still be off: the run
        // hands back each control's earlier state instead of enabling everything.
        var text = Export(() => Get<GroupBox>("groupBox8").Enabled = false);

        // a.txt is listed before B.csv although 'B' comes before 'a' in ordinal order, so the rows
        // are sorted without regard to case. a.txt's 5 bytes show as 0KB, and the attribute column
        // stays empty for plain files.
        Assert.Equal(Lines(
            "ファイル数：2", "フォルダ数：1", "", "",
            "[ パス名 ]\t[ フォルダ名 ]\t[ ファイル名 ]\t[ 拡張子 ]\t[ サイズ ]\t[ 更新日時 ]\t[ 属性 ]",
            input + "\tin\ta.txt\t.txt\t0KB\t2024年01月02日 09:05:03\t",
            input + "\tin\tB.csv\t.csv\t1.5KB\t2024年01月02日 09:05:03\t",
            "", "", ""), text);
        Assert.Equal("リストファイルを出力しました", Message);
        Assert.True(Get<Button>("btn_run").Enabled);
        Assert.True(Get<GroupBox>("groupBox1").Enabled);
        Assert.False(Get<GroupBox>("groupBox8").Enabled);
        Assert.False(Get<Button>("btn_stop").Enabled);
    }

    [Fact]
    public void CsvExport_QuotesValuesJoinedByTheChosenSeparator() {
        // Each combo item is paired with the separator it should produce; 無し gives an empty
        // separator, so the quoted values sit right next to each other.
        var separators = new[] { ("カンマ", ","), ("タブ", "\t"), ("スペース", " "), ("スラッシュ", "/"), ("無し", "") };
        foreach (var (item, sep) in separators) {
            var text = Export(() => {
                Get<RadioButton>("rdo_type_csv").PerformClick();
                Get<ComboBox>("cmb_csv_type").SelectedItem = item;
                // With path, size, time and attributes off, only the folder name, file name and
                // extension are left in each row.
                Check("chk_put_path", false);
                Check("chk_put_size", false);
                Check("chk_put_upat", false);
                Check("chk_put_attr", false);
            }, "out.csv");

            Assert.Contains(Environment.NewLine + "\"in\"" + sep + "\"a.txt\"" + sep + "\".txt\"" + Environment.NewLine, text);
        }
    }

    [Fact]
    public void HtmlExport_WritesATableInTheChosenFontSizeWithLinksWhenAsked() {
        Action html = () => {
            Get<RadioButton>("rdo_type_html").PerformClick();
            Get<ComboBox>("cmb_font_size").SelectedItem = "20px";
        };
        var plain = Export(html, "out.html");
        Assert.Contains("font-size: 20px;", plain);
        Assert.Contains("<th>ファイル名</th>", plain);
        // In the plain table each cell sits on its own line, with the full path, the folder name
        // and the file name in that order.
        Assert.Contains("<td>" + input + "</td>" + Environment.NewLine + "<td>in</td>" + Environment.NewLine + "<td>a.txt</td>", plain);
        Assert.EndsWith("</table>" + Environment.NewLine + "</body>" + Environment.NewLine + "</html>" + Environment.NewLine + Environment.NewLine + Environment.NewLine, plain);

        var linked = Export(() => { html(); Check("chk_link_type", true); }, "out.html");
        Assert.Contains("<td><a class='dir icon' href=\"" + input + "\">" + input + "</a></td>", linked);
        Assert.Contains("<td><a class='dir icon' href=\"" + input + "\">in</a></td>", linked);
        // With links on, folder cells link to the folder path and file cells link to the folder
        // path plus a backslash and the file name.
        Assert.Contains("<td><a class='file icon' href=\"" + input + "\\a.txt\">a.txt</a></td>", linked);
    }

    [Fact]
    public void SearchConditions_SubfoldersExtensionsAndFoldersWithoutFiles() {
        MakeFile("d.log", 1);
        // By default only the top folder is searched, so sub/c.txt is missing and folders without
        // files are left out.
        var top = Export();
        Assert.DoesNotContain("c.txt", top);
        Assert.DoesNotContain("empty", top);

        var deep = Export(() => Check("chk_sub_dir", true));
        // With subfolders the count is 4: a.txt, B.csv, d.log and sub/c.txt.
        Assert.Contains("ファイル数：4", deep);
        Assert.Contains("\tsub\tc.txt\t", deep);

        var filtered = Export(() => {
            Check("chk_sub_dir", true);
            Check("chk_set_ext", true);
            // The empty entry between the commas matches nothing, so 3 files are left: a.txt,
            // B.csv and c.txt, while d.log is filtered out.
            Get<TextBox>("txt_ext").Text = "txt,,csv";
        });
        Assert.Contains("ファイル数：3", filtered);
        Assert.Contains("\tB.csv\t", filtered);
        Assert.Contains("\tc.txt\t", filtered);
        Assert.DoesNotContain("d.log", filtered);

        var blank = Export(() => Check("chk_blank_dir", false));
        // With chk_blank_dir off, in, empty and sub give 3 folders, and each subfolder gets a row
        // whose file columns are all empty.
        Assert.Contains("フォルダ数：3", blank);
        Assert.Contains(Environment.NewLine + Path.Combine(input, "empty") + "\tempty\t\t\t\t\t" + Environment.NewLine, blank);
        Assert.Contains(Environment.NewLine + Path.Combine(input, "sub") + "\tsub\t\t\t\t\t" + Environment.NewLine, blank);
    }

    [Fact]
    public void OutputColumns_NameColumnsSizeUnitsTimeFormatAndAttributes() {
        var noFolders = Export(() => { Check("chk_put_path", false); Check("chk_put_dir", false); });
        // With path and folder columns off, no folders are counted and the header starts at the
        // file name.
        Assert.Contains(Lines("フォルダ数：0", "", "", "[ ファイル名 ]\t[ 拡張子 ]\t"), noFolders);
        Assert.Contains(Environment.NewLine + "a.txt\t.txt\t0KB\t", noFolders);

        // Without file names, extension, size and time are greyed out and left out of the run.
        var noFiles = Export(() => Check("chk_put_file", false));
        Assert.Contains(Lines("ファイル数：0", "フォルダ数：1", "", "", "[ パス名 ]\t[ フォルダ名 ]\t[ 属性 ]", input + "\tin\t", ""), noFiles);

        // 1536 bytes becomes 1.5KB (1536 / 1024), while 1536 / 1048576 and the GB division both
        // round to 0.
        var units = new[] { ("無し", "1536"), ("Byte", "1536Byte"), ("KB", "1.5KB"), ("MB", "0MB"), ("GB", "0GB") };
        foreach (var (unit, size) in units)
            Assert.Contains("\tB.csv\t.csv\t" + size + "\t", Export(() => Get<ComboBox>("cmb_size_type").SelectedItem = unit));

        var formatted = Export(() => Get<TextBox>("txt_upat_type").Text = "yyyy/MM/dd HH:mm");
        Assert.Contains("\ta.txt\t.txt\t0KB\t2024/01/02 09:05\t" + Environment.NewLine, formatted);

        File.SetAttributes(MakeFile("r.txt", 1), FileAttributes.ReadOnly);
        // No Hidden attribute is set on this file; only its name begins with a dot, yet the
        // expected row labels it hidden.
        MakeFile(".h.txt", 1);
        File.SetAttributes(MakeFile(".rh.txt", 1), FileAttributes.ReadOnly);
        var attributes = Export(() => { Check("chk_put_size", false); Check("chk_put_upat", false); });
        Assert.Contains("\tr.txt\t.txt\t読み取り専用" + Environment.NewLine, attributes);
        Assert.Contains("\t.h.txt\t.txt\t隠し属性" + Environment.NewLine, attributes);
        // When both attributes apply, their labels are joined with " / ", read-only first.
        Assert.Contains("\t.rh.txt\t.txt\t読み取り専用 / 隠し属性" + Environment.NewLine, attributes);
        Assert.Contains("\ta.txt\t.txt\t" + Environment.NewLine, attributes);
    }

    [Fact]
    public void Mistakes_ShowTheirMessageAndWriteNoFile() {
        var output = Path.Combine(dir, "out.txt");
        Open();
        // The steps build on one window, and each fix clears the mistake before it, so the
        // messages check the validation in this order.
        var steps = new (Action fix, string message)[] {
            (() => { }, "検索フォルダを指定して下さい"),
            (() => Get<TextBox>("txt_input_file").Text = Path.Combine(dir, "none"), "検索フォルダのパスが存在しません"),
            (() => {
                Get<TextBox>("txt_input_file").Text = input;
                Check("chk_put_path", false);
                Check("chk_put_dir", false);
                Check("chk_put_file", false);
            }, "出力項目を1つ以上選択して下さい"),
            (() => { Check("chk_put_file", true); Check("chk_set_ext", true); }, "検索する拡張子を指定して下さい"),
            (() => Get<TextBox>("txt_ext").Text = "zzz", "出力ファイルを指定して下さい"),
            (() => Get<TextBox>("txt_output_file").Text = Path.Combine(dir, "none", "out.txt"), "出力ファイルのパスが存在しません"),
            (() => Get<TextBox>("txt_output_file").Text = output, "出力するデータが存在しません"),
        };
        foreach (var (fix, message) in steps) {
            fix();
            Get<Button>("btn_run").PerformClick();
            Assert.Equal(message, Message);
            Assert.Equal(Color.Red, Get<Label>("lbl_message").ForeColor);
            // No step may leave a file behind, including the last one, which has every input
            // valid.
            Assert.False(File.Exists(output));
        }
    }

    [Fact]
    public void Stop_EndsTheRunMidListingAndGivesControlsBack() {
        // A thousand extra files make the listing long enough for the stop click to land while it
        // is still running.
        for (var i = 0; i < 1000; i++) MakeFile("f" + i + ".txt", 1);
        // 中止 is clicked once the run has listed its first file.
        var text = Export(() => new Thread(() => {
            while (Get<int>("total_put_data_count") == 0) Thread.Sleep(0);
            form.BeginInvoke((Action)Get<Button>("btn_stop").PerformClick);
        }) { IsBackground = true }.Start());

        // A stopped run must leave no output file at all, not a partial one.
        Assert.Null(text);
        Assert.Equal("処理を中断しました", Message);
        Assert.False(Get<Button>("btn_stop").Enabled);
        Assert.True(Get<Button>("btn_run").Enabled);
        Assert.True(Get<GroupBox>("groupBox2").Enabled);
    }

    [Fact]
    public void SaveSettings_StoresEveryOptionForTheNextStart() {
        Open();
        Get<TextBox>("txt_input_file").Text = input;
        Check("chk_sub_dir", true);
        Check("chk_put_file", false);
        Get<RadioButton>("rdo_type_html").PerformClick();
        Get<ComboBox>("cmb_font_size").SelectedItem = "20px";
        Get<TextBox>("txt_upat_type").Text = "yyyy";
        Get<Button>("btn_set_save").PerformClick();
        Assert.Equal("設定を保存しました", Message);

        // Reload rereads the stored values and drops what is in memory, so the checks below prove
        // the save button persisted them.
        Settings.Default.Reload();
        Open();
        Assert.Equal(input, Get<TextBox>("txt_input_file").Text);
        Assert.True(Get<CheckBox>("chk_sub_dir").Checked);
        Assert.False(Get<CheckBox>("chk_put_file").Checked);
        // A greyed-out option keeps its own check for when it comes back.
        Assert.True(Get<CheckBox>("chk_put_ext").Checked);
        // chk_put_ext is greyed out because chk_put_file was unchecked before saving.
        Assert.False(Get<CheckBox>("chk_put_ext").Enabled);
        Assert.True(Get<RadioButton>("rdo_type_html").Checked);
        Assert.False(Get<RadioButton>("rdo_type_txt").Checked);
        Assert.Equal("20px", Get<ComboBox>("cmb_font_size").SelectedItem);
        Assert.Equal("yyyy", Get<TextBox>("txt_upat_type").Text);
    }

    [Fact]
    public void DependentOptions_FollowTheBoxesTheyNeed() {
        Open();
        Check("chk_set_ext", true);
        Assert.True(Get<TextBox>("txt_ext").Enabled);

        Check("chk_put_size", false);
        Check("chk_put_upat", false);
        Assert.False(Get<ComboBox>("cmb_size_type").Enabled);
        Assert.False(Get<TextBox>("txt_upat_type").Enabled);

        Check("chk_put_size", true);
        Check("chk_put_upat", true);
        Check("chk_put_file", false);
        // Unchecking file names greys out the extension, size and time boxes, and with them the
        // size unit and time format they control.
        foreach (var name in new[] { "chk_put_ext", "chk_put_size", "chk_put_upat" }) Assert.False(Get<CheckBox>(name).Enabled);
        Assert.False(Get<ComboBox>("cmb_size_type").Enabled);
        Assert.False(Get<TextBox>("txt_upat_type").Enabled);

        Get<RadioButton>("rdo_type_csv").PerformClick();
        Assert.True(Get<ComboBox>("cmb_csv_type").Enabled);
        // Links apply only to HTML, so choosing CSV greys the link box out, and choosing HTML
        // turns it back on.
        Assert.False(Get<CheckBox>("chk_link_type").Enabled);

        Get<RadioButton>("rdo_type_html").PerformClick();
        Assert.False(Get<ComboBox>("cmb_csv_type").Enabled);
        Assert.True(Get<ComboBox>("cmb_font_size").Enabled);
        Assert.True(Get<CheckBox>("chk_link_type").Enabled);

        Check("chk_put_path", false);
        Check("chk_put_dir", false);
        Assert.False(Get<CheckBox>("chk_put_attr").Enabled);
        // Without path or folder columns, the attribute and link options are greyed out as well.
        Assert.False(Get<CheckBox>("chk_link_type").Enabled);
    }
}
