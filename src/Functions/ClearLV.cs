/*
 * Extension that empties a ListView: ItemsSource is cleared first because Items.Clear throws while
 * ItemsSource is set.
 */
namespace GALLERIO.Functions
{
    static class ClearLV
    {
        public static void Clear_LV(this System.Windows.Controls.ListView LV)
        {
            if (LV.ItemsSource != null)
            {
                LV.ItemsSource = null;
            }
            if (LV.Items.Count > 0)
            {
                LV.Items.Clear();
            }
        }
    }
}
