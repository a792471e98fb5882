/*
 * Calls each ToolsLibrary helper on the command-line arguments and prints the results, maps one
 * key through a KeyboardMapping, then fills a list view on a shown form, moves its third row up
 * and prints every row.
 */
using System;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using ToolsLibrary;

namespace Example
{
    // Usage: Example.exe FILE "TEXT" PROGRAM "ARGUMENTS"
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("MD5 of " + args[0] + ": " + Tools.GetMD5HashFromFile(args[0]));
            Console.WriteLine("Replaced: " + Tools.ReplaceStrings(args[1], new[] { "a", "e" }, new[] { "e", "i" }));
            // Passing true waits for the program, so the real exit code prints; a failed start
            // gives -1.
            Console.WriteLine("Exit code: " + Tools.Execute(args[2], args[3], true));

            KeyboardMapping mapping = new KeyboardMapping();
            mapping.AddKeyData(mapping.CurrentInputCulture, 'q', 'й');
            Console.WriteLine("Mapped q: " + mapping.Convert('q'));

            using (Form form = new Form())
            {
                ListView list = new ListView { View = View.Details };
                for (int r = 1; r <= 3; r++)
                    list.Items.Add(new ListViewItem(new[] { "row" + r, "a" + r, "b" + r, "c" + r }));
                form.Controls.Add(list);
                form.Show();
                // After the move, row2 keeps its text but shows a3 b3 c3, and row3 shows a2 b2 c2.
                list.Items[2].Selected = true;
                Tools.ListUpDown(list);
                foreach (ListViewItem item in list.Items)
                    Console.WriteLine(item.Text + ": " + item.SubItems[1].Text + " " + item.SubItems[2].Text + " " + item.SubItems[3].Text);
            }
        }
    }
}
