/*
 * A text source that keeps only a line count: inserting or removing lines changes the count and
 * raises the base notifications, while lookups return placeholder values.
 */
using System.Collections.Generic;

namespace FastColoredTextBoxNS
{
    public class VirtualTextSource : TextSource
    {
        int count;

        public VirtualTextSource(FastColoredTextBox currentTB)
            : base(currentTB)
        {
        }

        public override Line this[int i]
        {
            get
            {
                // Each access builds a new Line(0), so changes made to a returned line are not
                // kept.
                return new Line(0);
            }
        }

        public override void InsertLine(int index, Line line)
        {
            count++;
            OnLineInserted(index);
        }

        public override void RemoveLine(int index, int count)
        {
            List<int> c = new List<int>();
            // The parameter count hides the field, so this.count is needed here; with 10 lines,
            // removing 3 leaves 7.
            this.count -= count;
            // The list passed here is empty.
            OnLineRemoved(index, count, c);
        }

        public override int IndexOf(Line item)
        {
            return 0;
        }

        public override void Clear()
        {
            // Only the count is reset; no removal notification is raised.
            count = 0;
        }

        public override bool Contains(Line item)
        {
            return false;
        }

        public override void CopyTo(Line[] array, int arrayIndex)
        {
        }

        public override int Count
        {
            get {
                return count;
            }
        }
    }
}
