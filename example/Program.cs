/*
 * Builds a two-row fruit table and a form whose button renders it as text through
 * FileTemplateConvertor: a header line, one line per row from the detail template, then a footer.
 * Main registers the display texts for the current UI culture before the form is built, since the
 * button's Text is a resource key.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using lib.convert;
using lib.info;
using lib.ui.control;

// A form whose button turns a small table into text with FileTemplateConvertor.
public class ExampleForm : Form
{
    private DataTable table = new DataTable("Fruit");
    private TextBox output = new TextBox();

    public ExampleForm()
    {
        table.Columns.Add("Name");
        table.Columns.Add("Price", typeof(decimal));
        table.Rows.Add("Apple", 1.20m);
        table.Rows.Add("Pear", 0.85m);

        UIButton convert = new UIButton();
        convert.Text = "button.convert";
        convert.confirmBeforeProcess = true;
        convert.Dock = DockStyle.Top;
        convert.Click += new EventHandler(convertClick);

        output.Multiline = true;
        output.Dock = DockStyle.Fill;

        Text = "lib example";
        ClientSize = new Size(360, 200);
        Controls.Add(output);
        // Added after the Fill text box, so it is docked first and takes the top strip, and the
        // text box fills what is left.
        Controls.Add(convert);
    }

    private void convertClick(object sender, EventArgs e)
    {
        FileTemplateConvertorParams p = new FileTemplateConvertorParams();
        p.headerTemplate = "Fruit price list";
        p.detailTemplate = "{Name}: {Price}";
        // The row count is read at click time, e.g. (2 rows) for the table built above.
        p.footerTemplate = "(" + table.Rows.Count + " rows)";
        p.dataTable = table;
        output.Text = new FileTemplateConvertor().convertTemplate(p);
    }

    [STAThread]
    public static void Main()
    {
        Hashtable texts = new Hashtable();
        texts["button.convert"] = "Convert the table";
        texts["processConfirm"] = "{0}?";
        texts["processComplete"] = "{0}: done.";
        AppInfo.msgCache[CultureInfo.CurrentUICulture.Name] = texts;
        Application.Run(new ExampleForm());
    }
}
