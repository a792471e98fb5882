/*
 * Static helpers with no shared state: an uppercase hex MD5 digest of a file, moving the selected
 * ListView rows up or down one place by swapping their contents with a neighbour, starting
 * processes and reporting a status code, and applying several character or substring replacements
 * in sequence.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ToolsLibrary
{
    public class Tools
    {

        //Get MD5
        public static string GetMD5HashFromFile(string fileName)
        {
            // Any failure, such as a missing or locked file, returns an empty string rather than
            // throwing, so callers must check for it.
            try
            {
                using System.IO.StreamReader file = new System.IO.StreamReader(fileName);
                using System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // The hash covers the raw bytes of the stream, so text encoding does not affect
                // the result.
                byte[] retVal = md5.ComputeHash(file.BaseStream);
                file.Dispose();
                StringBuilder ret = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, then the whole string is
                    // uppercased: byte 0xAB gives "ab", then "AB", and 16 bytes give 32
                    // characters.
                    ret.Append(retVal[i].ToString("x2"));
                }
                return ret.ToString().ToUpper();
            }
            catch
            {
                return "";
            }
        }


        //list up down
        public static void ListUpDown(ListView list, bool updown = true)
        {
            // Moving up uses step -1 and blocks row 0; moving down uses step +1 and blocks the
            // last row.
            int step = -1;
            int edge = 0;

            if (!updown)
            {
                step = 1;
                edge = list.Items.Count - 1;
            }

            for (int n = 0; n < list.SelectedItems.Count; n++)
            {
                // Rows are processed from the far end in the direction of travel. Moving rows 2
                // and 3 down first swaps 3 with 4, then 2 with 3, leaving row 2 with the old row
                // 4, row 3 with the old row 2 and row 4 with the old row 3.
                int i = updown ? n : list.SelectedItems.Count - 1 - n;
                if (list.SelectedItems[i].Index != edge)
                {
                    // Only the image index and subitems 1 to 3 change places; the item's own text
                    // and the selection stay on the same rows. Every row needs at least four
                    // subitems, or the indexing throws.
                    int imageIndex;
                    string text1, text2, text3;
                    imageIndex = list.SelectedItems[i].ImageIndex;
                    text1 = list.SelectedItems[i].SubItems[1].Text;
                    text2 = list.SelectedItems[i].SubItems[2].Text;
                    text3 = list.SelectedItems[i].SubItems[3].Text;

                    list.SelectedItems[i].ImageIndex = list.Items[list.SelectedItems[i].Index + step].ImageIndex;
                    list.SelectedItems[i].SubItems[1].Text = list.Items[list.SelectedItems[i].Index + step].SubItems[1].Text;
                    list.SelectedItems[i].SubItems[2].Text = list.Items[list.SelectedItems[i].Index + step].SubItems[2].Text;
                    list.SelectedItems[i].SubItems[3].Text = list.Items[list.SelectedItems[i].Index + step].SubItems[3].Text;

                    list.Items[list.SelectedItems[i].Index + step].ImageIndex = imageIndex;
                    list.Items[list.SelectedItems[i].Index + step].SubItems[1].Text = text1;
                    list.Items[list.SelectedItems[i].Index + step].SubItems[2].Text = text2;
                    list.Items[list.SelectedItems[i].Index + step].SubItems[3].Text = text3;
                }
            }
            // The selection is cleared because it would otherwise stay on the old positions, not
            // on the moved content.
            list.SelectedIndices.Clear();
        }

        //execute
        public static int Execute(string adress, string par, bool waitforexit = false)
        {
            // Returns -1 if starting fails, 0 when not waiting, and the exit code when waiting, so
            // 0 can also be a real exit code.
            try
            {
                using System.Diagnostics.Process pro = new System.Diagnostics.Process();
                // With shell execution off, the file name must be an executable, not a document.
                pro.StartInfo.UseShellExecute = false;
                pro.StartInfo.FileName = adress;
                pro.StartInfo.Arguments = par;
                pro.Start();

                if (waitforexit)
                {
                    pro.WaitForExit();
                    return pro.ExitCode;
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }

        }
        /// <summary>
        /// Shell execution defaults to on here, so a document opens in its associated program; this
        /// overload never waits.
        /// </summary>
        public static int Execute(string adress, bool shellexecute = true)
        {
            try
            {
                using System.Diagnostics.Process pro = new System.Diagnostics.Process();
                pro.StartInfo.UseShellExecute = shellexecute;
                pro.StartInfo.FileName = adress;
                pro.Start();
                return 0;

            }
            catch (Exception)
            {
                return -1;
            }

        }

        /// <summary>
        /// 一次置换字符串中的多个单个字符
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="aOldChars">原有字符数组</param>
        /// <param name="aNewChars">要替换成的字符数组</param>
        /// <param name="truing">要不要替换</param>
        /// <returns>置换后的新字符串</returns>
        public static string ReplaceStrings(string str, char[] aOldChars, char[] aNewChars, bool truing = true)
        {
            string s = str;
            if (s == null) return null;
            // Arrays of unequal length, or truing set to false, return the input unchanged.
            if (aOldChars.Length != aNewChars.Length)
                return str;
            if (truing)
            {
                // Pairs are applied in order, so later pairs see earlier output: with old
                // {'a','b'} and new {'b','c'}, "a" becomes "c".
                for (int i = 0; i < aOldChars.Length; i++)
                    s = s.Replace(aOldChars[i], aNewChars[i]);
            }
            return s;
        }

        /// <summary>
        /// 一次置换字符串中的多个子字符串
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="aOldChars">原有字符串数组</param>
        /// <param name="aNewChars">要替换成的字符串数组</param>
        /// <param name="truing">要不要替换</param>
        /// <returns>置换后的新字符串</returns>
        public static string ReplaceStrings(string str, string[] aOldChars, string[] aNewChars, bool truing = true)
        {
            string s = str;
            if (s == null) return null;
            if (aOldChars.Length != aNewChars.Length)
                return str;
            if (truing)
            {
                // Pairs chain here too, and string.Replace throws if an old entry is empty.
                for (int i = 0; i < aOldChars.Length; i++)
                    s = s.Replace(aOldChars[i], aNewChars[i]);
            }

            return s;
        }
    }
}
