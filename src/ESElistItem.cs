using System;
namespace MasterControlPanel_v2._0
{
    /// <summary>
    /// A combo box item: the combo shows the text, and ItemData gives the clock's code for it.
    /// </summary>
    class ESElistItem {
        private string text;
        private int itemData;

        public ESElistItem(string text, int itemData) {
            this.text = text;
            this.itemData = itemData;
        }

        public int ItemData {
            get { return itemData; }
        }

        public override string ToString() {
            return text;
        }
    }
}
