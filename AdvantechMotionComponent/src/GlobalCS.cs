/*
 * Numeric input helpers for WinForms screens. The RegularTo* methods check a string against the
 * regex patterns and show a message box when it fails. The TouchBox_* methods open a NumKeypad
 * dialog with that type's range and return the accepted value through a ref argument. The
 * NumKeyPad_* methods read the text of a TextBox or DataGridViewTextBoxCell and pass it to the
 * matching TouchBox_* method. On OK they write the value back as a string.
 */
using System;
using System.Windows.Forms;
using Advantech.Motion;
using System.Collections;                       // for ArrayList
using System.IO.Compression;                    // for Gzip
using System.IO;                                // for Stream
using System.Text.RegularExpressions;

namespace Advantech.MotionComponent
{
    static class GlobalCS
    {
        /// <summary>
        /// Digits with an optional single dot and optional trailing digits, so "5." and "5.25"
        /// match but "-1" and ".5" do not.
        /// </summary>
        public static readonly String regularToUDouble = "^[0-9]+\\.{0,1}[0-9]{0,}$";
        /// <summary>
        /// Needs at least one digit before any dot and one after it: "-1.5" and "3" match, "1." and
        /// ".5" do not.
        /// </summary>
        public static readonly String regularToDouble = @"^(-?\d+)(\.\d+)?$";
        /// <summary>
        /// {0,} lets the empty string match, which is why RegularToUInt tests for "" separately.
        /// </summary>
        public static readonly String regularToUInt = "^[0-9]{0,}$";
        public static readonly String regularToInt = @"^-?\d+$";
        public const int IOLedCount = 12;
        /// <summary>
        /// 判斷此字串是不是正數的 UInt32
        /// </summary>
        /// <param name="str"></param>
        /// <param name="formText"></param>
        /// <returns></returns>
        public static bool RegularToUInt(String str, String formText)
        {
            // Only the form is checked: any number of digits passes, so values beyond UInt32 range
            // are not rejected here. The message box is modal and blocks until dismissed.
            if (str == "" || !Regex.IsMatch(str, GlobalCS.regularToUInt))
            {
                MessageBox.Show("The value are not UInt32 type", formText,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判斷此字串是不是 Signed Integer32
        /// </summary>
        /// <param name="str"></param>
        /// <param name="formText"></param>
        /// <returns></returns>
        public static bool RegularToInt(String str, String formText)
        {
            // Accepts an optional leading minus and digits only; no range check, so callers
            // parsing the text must still handle out-of-range values.
            if (str == "" || !Regex.IsMatch(str, GlobalCS.regularToInt))
            {
                MessageBox.Show("The value are not Int32 type", formText,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判斷此字串是不是 double 
        /// </summary>
        /// <param name="str"></param>
        /// <param name="formText"></param>
        /// <returns></returns>
        public static bool RegularToDouble(String str, String formText)
        {
            // Exponent forms such as "1e5" are rejected even though double.TryParse would accept
            // them.
            if (str == "" || !Regex.IsMatch(str, GlobalCS.regularToDouble))
            {
                MessageBox.Show("The value are not Double type", formText,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// NumKeyPad
        /// </summary>
        /// <param name="str"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TouchBox_Double(String str, ref double result)
        {            
            NumKeypad nk = new NumKeypad();

            // The limits span the full double range, so the keypad only bounds input as widely as
            // the type does.
            nk.NLimit = double.MinValue;
            nk.PLimit = double.MaxValue;
            double temp = 0;
            // Unlike the UInt and Int variants, text that does not parse ends the call with false
            // before any dialog appears, and result is left unchanged.
            if (double.TryParse(str, out temp))
                nk.NumValue = temp;
            else
                return false;

            nk.ShowDialog();
            // result is written only on OK; any other dialog result leaves the caller's value
            // untouched.
            if (nk.DialogResult == DialogResult.OK)
            {
                result = (double)nk.NumValue;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// NumKeyPad
        /// </summary>
        /// <param name="str"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TouchBox_UInt(String str, ref uint result)
        {
            NumKeypad nk = new NumKeypad();

            // NLimit 0 and PLimit uint.MaxValue are given as doubles, so the keypad works in the
            // same numeric space for every variant.
            nk.NLimit = 0d;
            nk.PLimit = (double)uint.MaxValue;
            uint temp;
            // The TryParse result is ignored; on failure temp is 0, so unparsable or empty text
            // opens the keypad at 0 instead of aborting.
            uint.TryParse(str, out temp);
            nk.NumValue = temp;

            nk.ShowDialog();
            if (nk.DialogResult == DialogResult.OK)
            {
                result = (uint)nk.NumValue;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// NumKeyPad
        /// </summary>
        /// <param name="str"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TouchBox_Int(String str, ref int result)
        {
            NumKeypad nk = new NumKeypad();

            nk.NLimit = (double)int.MinValue;
            nk.PLimit = (double)int.MaxValue;
            int temp;
            // As in TouchBox_UInt, a failed parse leaves temp at 0, so the dialog still opens with
            // a starting value of 0.
            int.TryParse(str, out temp);
            nk.NumValue = temp;

            nk.ShowDialog();
            if (nk.DialogResult == DialogResult.OK)
            {
                result = (int)nk.NumValue;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Numpad 專用
        /// </summary>
        /// <param name="sender"></param>
        public static void NumKeyPad_Double(object sender, bool showNumKeypad)
        {
            // The flag lets callers attach this handler unconditionally and turn keypad entry on
            // or off at run time.
            if (!showNumKeypad)
                return;

            double valule = 0;
            
            String strText = ""; 
            uint senderType = 0;
            // Exact type comparison, so a class derived from TextBox does not take this branch. A
            // sender of neither type keeps strText empty, which fails the parse in
            // TouchBox_Double, so nothing is shown.
            if (sender.GetType() == typeof(TextBox))
            {
                strText = ((TextBox)sender).Text;
                senderType = 0;
            }
            else if (sender.GetType() == typeof(DataGridViewTextBoxCell))
            {
                // Convert.ToString turns a null cell value into an empty string, which then fails
                // to parse.
                strText = Convert.ToString(((DataGridViewTextBoxCell)sender).Value);
                senderType = 1;
            }

            if (!TouchBox_Double(strText, ref valule))
                return;

            // senderType records which cast succeeded, so the value is written back to the same
            // kind of control it was read from.
            switch (senderType)
            {
                case 0:
                    ((TextBox)sender).Text = valule.ToString();
                    break;
                case 1:
                    ((DataGridViewTextBoxCell)sender).Value = valule.ToString();
                    break;
            }
             

        }
        /// <summary>
        /// Numpad 專用
        /// </summary>
        /// <param name="sender"></param>
        public static void NumKeyPad_Int(object sender, bool showNumKeypad)
        {
            if (!showNumKeypad)
                return;

            int valule = 0;
            
            String strText = ""; 
            uint senderType = 0;
            if (sender.GetType() == typeof(TextBox))
            {
                strText = ((TextBox)sender).Text;
                senderType = 0;
            }
            else if (sender.GetType() == typeof(DataGridViewTextBoxCell))
            {
                strText = Convert.ToString(((DataGridViewTextBoxCell)sender).Value);
                senderType = 1;
            }

            // Empty or non-numeric text still opens the keypad here because TouchBox_Int falls
            // back to 0.
            if (!TouchBox_Int(strText, ref valule))
                return;

            switch (senderType)
            {
                case 0:
                    ((TextBox)sender).Text = valule.ToString();
                    break;
                case 1:
                    ((DataGridViewTextBoxCell)sender).Value = valule.ToString();
                    break;
            }
        }
        /// <summary>
        /// Numpad 專用
        /// </summary>
        /// <param name="sender"></param>
        public static void NumKeyPad_UInt(object sender, bool showNumKeypad)
        {
            if (!showNumKeypad)
                return;

            uint valule = 0;

            String strText = "";
            uint senderType = 0;
            if (sender.GetType() == typeof(TextBox))
            {
                strText = ((TextBox)sender).Text;
                senderType = 0;
            }
            else if (sender.GetType() == typeof(DataGridViewTextBoxCell))
            {
                // The cell value is stored back as a string, not as a uint.
                strText = Convert.ToString(((DataGridViewTextBoxCell)sender).Value);
                senderType = 1;
            }

            if (!TouchBox_UInt(strText, ref valule))
                return;

            switch (senderType)
            {
                case 0:
                    ((TextBox)sender).Text = valule.ToString();
                    break;
                case 1:
                    ((DataGridViewTextBoxCell)sender).Value = valule.ToString();
                    break;
            }
        }
    }
}
