using System;
using System.Linq;
using System.Windows.Forms;

namespace CyneMex
{
    public class MyUpDownControl : DomainUpDown
    {
        public string stNU = "";

        private int currentPos = 0;
        private string DisplayText = "";

        public MyUpDownControl()
        {
            Items.Add("1001");
            Items.Add("2001");
            Items.Add("3001");
            Items.Add("4001");
            Items.Add("5001");
            Items.Add("6001");
            Items.Add("7001");
            Items.Add("8001");
        }

        /// <summary>
        /// Down moves forward through the list and wraps past the end, so with eight items a press
        /// at index 7 returns to index 0.
        /// </summary>
        public override void DownButton()
        {
            currentPos++;
            if (currentPos >= Items.Count)
                currentPos = 0;
            UpdateEditText();
        }

        /// <summary>
        /// Up moves backward and wraps from index 0 to the last item, index 7.
        /// </summary>
        public override void UpButton()
        {
            currentPos--;
            if (currentPos < 0)
                currentPos = Items.Count - 1;
            UpdateEditText();
        }

        /// <summary>
        /// This does nothing while currentPos is not within Items, as when the base constructor
        /// calls it before the items are added; every item is a string.
        /// </summary>
        protected override void UpdateEditText()
        {
            if (currentPos < 0 || currentPos >= Items.Count) return;
            DisplayText = (string)Items[currentPos];
            Text = DisplayText;
        }

        /// <summary>
        /// Switches sorting on and off; while it is on the items are kept sorted.
        /// </summary>
        public void Sort()
        {
            if (Sorted)
                Sorted = false;
            else
                Sorted = true;
            if (Sorted)
                Items.Sort();
            UpdateEditText();
        }
    }
}
