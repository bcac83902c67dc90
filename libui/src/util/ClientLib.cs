/*
 * WinForms helpers that show confirmations, notices and errors in message boxes titled with the
 * product name. They also resolve localized strings for the current UI culture and load images
 * from the application directory at a given size.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using lib.exception;
using lib.info;

namespace lib.util
{
    public class ClientLib
    {
        //--------------------------------------------------------
        public static DialogResult showConfirm(IWin32Window a_owner, String a_text, MessageBoxButtons a_buttons)
        {
            return MessageBox.Show(a_owner, a_text, Application.ProductName, a_buttons, MessageBoxIcon.Question);
        }

        //--------------------------------------------------------
        public static void showMessage(IWin32Window a_owner, String a_text)
        {
            MessageBox.Show(a_owner, a_text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //--------------------------------------------------------
        public static void errHandle(IWin32Window a_owner, Exception a_ex)
        {
            // The error goes to standard error first and is then shown. An AppException shows its
            // text for the current culture; any other exception shows its Message.
            Library.errHandle(a_owner, a_ex);
            String text = (a_ex is AppException)
                ? ((AppException)a_ex).getLocalizedExceptionMessage(CultureInfo.CurrentUICulture.Name)
                : a_ex.Message;
            MessageBox.Show(a_owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //--------------------------------------------------------
        public static String getLocalizedString(IWin32Window a_owner, String a_key)
        {
            // The owner is ignored, so both overloads give the same text.
            return getLocalizedString(a_key);
        }

        //--------------------------------------------------------
        public static String getLocalizedString(String a_key)
        {
            return ClientInfo.msg(a_key);
        }

        //--------------------------------------------------------
        public static Image getImage(String a_name, Size a_size)
        {
            // The loaded image is disposed once it has been copied into a new Bitmap of the
            // requested size, which releases the file; the caller owns the returned Bitmap.
            using (Image image = Image.FromFile(Path.Combine(AppInfo.CurrentDirectory, a_name)))
            {
                return new Bitmap(image, a_size);
            }
        }
    }
}
