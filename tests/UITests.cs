/*
 * Checks how UIButton resolves its text and tooltip through msgCache, how it handles Enter, and
 * how initializeUI loads images. It also checks the add and remove events of the toolbar button
 * and menu item collections. Each test that changes AppInfo state puts it back in finally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using lib.info;
using lib.ui.collection;
using lib.ui.control;
using Xunit;

public class UITests
{
    /// <summary>
    /// Subclass that exposes the protected OnKeyDown so a key press can be simulated.
    /// </summary>
    class KeyButton : UIButton
    {
        public void press(Keys a_key)
        {
            OnKeyDown(new KeyEventArgs(a_key));
        }
    }

    [Fact]
    public void ButtonTextAndToolTipFromResourceKey()
    {
        String language = CultureInfo.CurrentUICulture.Name;
        Hashtable texts = new Hashtable();
        texts["button.save"] = "Save";
        // Texts go under the current UI culture's name, the same key ClientInfo.msg reads.
        AppInfo.msgCache[language] = texts;
        try
        {
            UIButton b = new UIButton();
            b.Text = "button.save";
            b.toolTipText = "button.save";
            Assert.Equal("Save", b.Text);
            Assert.Equal("Save", b.toolTipText);
            texts["button.save"] = "Store";
            // The button keeps the resource key, so refreshLanguage picks up the changed text.
            b.refreshLanguage();
            Assert.Equal("Store", b.Text);
            b.Text = "button.unknown";
            b.toolTipText = "tip.unknown";
            // An unknown key is shown as written, because Library.msg falls back to the exception
            // message, which for a bare key is the key itself.
            Assert.Equal("button.unknown", b.Text);
            Assert.Equal("tip.unknown", b.toolTipText);
        }
        finally
        {
            AppInfo.msgCache.Remove(language);
        }
    }

    [Fact]
    public void EnterPerformsClickWhenPressWhenEnter()
    {
        using (Form f = new Form())
        {
            KeyButton b = new KeyButton();
            f.Controls.Add(b);
            f.Show();
            int clicks = 0;
            b.Click += (s, e) => clicks++;
            // With default settings, Enter raises Click once.
            b.press(Keys.Return);
            Assert.Equal(1, clicks);
            b.pressWhenEnter = false;
            b.press(Keys.Return);
            Assert.Equal(1, clicks);
        }
    }

    [Fact]
    public void InitializeUIPutsNamedImage()
    {
        String folder = AppInfo.CurrentDirectory;
        String dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        using (Bitmap icon = new Bitmap(40, 40))
        {
            icon.Save(Path.Combine(dir, "icon.png"), ImageFormat.Png);
        }
        // Images load from CurrentDirectory, here a fresh temporary folder holding one 40 by 40
        // icon.
        AppInfo.CurrentDirectory = dir + "/";
        try
        {
            UIButton b = new UIButton();
            b.imageName = "";
            // An empty image name is stored as null.
            Assert.Null(b.imageName);
            b.initializeUI();
            // With no image name, initializeUI sets no image.
            Assert.Null(b.Image);
            b.imageName = "icon.png";
            b.imageSize = new Size(16, 16);
            b.initializeUI();
            // The 40 by 40 file is scaled to imageSize.
            Assert.Equal(new Size(16, 16), b.Image.Size);
        }
        finally
        {
            AppInfo.CurrentDirectory = folder;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ToolBarButtonCollectionRaisesEvents()
    {
        ToolBarButtonComponentCollection c = new ToolBarButtonComponentCollection();
        ArrayList added = new ArrayList();
        ArrayList removed = new ArrayList();
        c.ComponentAdded += (s, e) => added.Add(e.component);
        c.ComponentRemoved += (s, e) => removed.Add(e.component);
        ToolBarButtonComponent x = new ToolBarButtonComponent(), y = new ToolBarButtonComponent(), z = new ToolBarButtonComponent();
        c.Add(x);
        c.AddRange(new[] { y });
        c.Insert(0, z);
        c.Remove(x);
        // Add, AddRange and Insert each raise ComponentAdded, in call order.
        Assert.Equal(new object[] { x, y, z }, added.ToArray());
        // Remove raises ComponentRemoved once, for the removed item.
        Assert.Equal(new object[] { x }, removed.ToArray());
        Assert.Same(z, c[0]);
        // Inserting z at 0 and then removing x leaves z followed by y.
        Assert.Same(y, c[1]);
    }

    [Fact]
    public void MenuItemCollectionRaisesEvents()
    {
        MenuItemComponentCollection c = new MenuItemComponentCollection();
        ArrayList added = new ArrayList();
        ArrayList removed = new ArrayList();
        c.ComponentAdded += (s, e) => added.Add(e.component);
        c.ComponentRemoved += (s, e) => removed.Add(e.component);
        MenuItemComponent x = new MenuItemComponent(), y = new MenuItemComponent(), z = new MenuItemComponent();
        c.Add(x);
        c.AddRange(new[] { y });
        c.Insert(0, z);
        c.Remove(x);
        // The menu item collection raises the same events in the same order as the toolbar
        // collection.
        Assert.Equal(new object[] { x, y, z }, added.ToArray());
        Assert.Equal(new object[] { x }, removed.ToArray());
        Assert.Same(z, c[0]);
        Assert.Same(y, c[1]);
    }
}
