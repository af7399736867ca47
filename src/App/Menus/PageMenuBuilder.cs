/*
 * Fills a menu item with a two-level drop-down: the category labels become submenus, and the
 * product entries become clickable children that start a process with a stored URL string. Three
 * parallel lists are loaded from StringTable keys. The product name and URL lists use the string
 * for key 3772 as a separator between groups. BuildMenu walks the categories in order and hands
 * each the next group of products. It also wires each product's Click to OnProductItemClick, which
 * reads the item's Tag back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace App.Menus
{
    /// <summary>
    /// Holds the lists between building and clicking only through each product item's Tag, so the
    /// click handler needs no list lookup.
    /// </summary>
    class PageMenuBuilder
    {
        private ToolStripMenuItem parentMenu = null;
        /// <summary>
        /// Submenu labels, one per group of products, matched by position: the first label takes
        /// the first group, and so on.
        /// </summary>
        private List<String> categoryNames = new List<string>();
        /// <summary>
        /// Display names in group order, with the separator string between groups. Index i lines up
        /// with index i of productUrls, separators included.
        /// </summary>
        private List<String> productNames = new List<string>();
        /// <summary>
        /// Parallel to productNames: the separators sit at the same indexes, so a product's URL is
        /// found at its own list index.
        /// </summary>
        private List<String> productUrls = new List<string>();

        public PageMenuBuilder()
        {
            return;
        }

        /// <summary>
        /// Appends the categories and products to menuItem's drop-down and adds to the three lists
        /// on each call. Product i of the flattened list gets URL i.
        /// </summary>
        public void BuildMenu(ToolStripMenuItem menuItem)
        {
            this.parentMenu = menuItem;
            // Only category labels go through Localizer.Translate; product names and URLs are used
            // as StringTable returns them.
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(889)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(926)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(963)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(996)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(1053)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(1086)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(1121)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(1166)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(1209)));
            this.categoryNames.Add(Localizer.Translate(StringTable.Get(1250)));
            // Must stay the same length as productNames, with separators at the same positions.
            // Inserting or removing an entry in one list without the other shifts every later URL
            // onto the wrong product.
            this.productUrls.Add(StringTable.Get(1287));
            this.productUrls.Add(StringTable.Get(1390));
            this.productUrls.Add(StringTable.Get(1511));
            this.productUrls.Add(StringTable.Get(1608));
            this.productUrls.Add(StringTable.Get(1703));
            this.productUrls.Add(StringTable.Get(1810));
            this.productUrls.Add(StringTable.Get(1915));
            this.productUrls.Add(StringTable.Get(2020));
            this.productUrls.Add(StringTable.Get(2125));
            this.productUrls.Add(StringTable.Get(2230));
            this.productUrls.Add(StringTable.Get(2339));
            this.productUrls.Add(StringTable.Get(2456));
            this.productUrls.Add(StringTable.Get(2575));
            this.productUrls.Add(StringTable.Get(2684));
            this.productUrls.Add(StringTable.Get(2789));
            this.productUrls.Add(StringTable.Get(2898));
            this.productUrls.Add(StringTable.Get(3007));
            this.productUrls.Add(StringTable.Get(3116));
            this.productUrls.Add(StringTable.Get(3225));
            this.productUrls.Add(StringTable.Get(3334));
            this.productUrls.Add(StringTable.Get(3445));
            this.productUrls.Add(StringTable.Get(3554));
            this.productUrls.Add(StringTable.Get(3663));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(3775));
            this.productUrls.Add(StringTable.Get(3884));
            this.productUrls.Add(StringTable.Get(3991));
            this.productUrls.Add(StringTable.Get(4092));
            this.productUrls.Add(StringTable.Get(4201));
            this.productUrls.Add(StringTable.Get(4306));
            this.productUrls.Add(StringTable.Get(4417));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(4526));
            this.productUrls.Add(StringTable.Get(4637));
            this.productUrls.Add(StringTable.Get(4744));
            this.productUrls.Add(StringTable.Get(4839));
            this.productUrls.Add(StringTable.Get(4948));
            this.productUrls.Add(StringTable.Get(5057));
            this.productUrls.Add(StringTable.Get(5156));
            this.productUrls.Add(StringTable.Get(5247));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(5358));
            this.productUrls.Add(StringTable.Get(5457));
            this.productUrls.Add(StringTable.Get(5566));
            this.productUrls.Add(StringTable.Get(5669));
            this.productUrls.Add(StringTable.Get(5766));
            this.productUrls.Add(StringTable.Get(5851));
            this.productUrls.Add(StringTable.Get(5942));
            this.productUrls.Add(StringTable.Get(6047));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(6146));
            this.productUrls.Add(StringTable.Get(6245));
            this.productUrls.Add(StringTable.Get(6354));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(6455));
            this.productUrls.Add(StringTable.Get(6570));
            this.productUrls.Add(StringTable.Get(6685));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(6800));
            this.productUrls.Add(StringTable.Get(6903));
            this.productUrls.Add(StringTable.Get(7000));
            this.productUrls.Add(StringTable.Get(7105));
            this.productUrls.Add(StringTable.Get(7198));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(7301));
            this.productUrls.Add(StringTable.Get(7398));
            this.productUrls.Add(StringTable.Get(7493));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(7588));
            this.productUrls.Add(StringTable.Get(7677));
            this.productUrls.Add(StringTable.Get(3772));
            this.productUrls.Add(StringTable.Get(7780));
            // Ten category labels and nine separators here give ten groups. The last group has no
            // trailing separator, because the inner loop ends at Count.
            this.productNames.Add(StringTable.Get(7873));
            this.productNames.Add(StringTable.Get(7914));
            this.productNames.Add(StringTable.Get(7977));
            this.productNames.Add(StringTable.Get(8012));
            this.productNames.Add(StringTable.Get(8047));
            this.productNames.Add(StringTable.Get(8096));
            this.productNames.Add(StringTable.Get(8143));
            this.productNames.Add(StringTable.Get(8190));
            this.productNames.Add(StringTable.Get(8237));
            this.productNames.Add(StringTable.Get(8284));
            this.productNames.Add(StringTable.Get(8335));
            this.productNames.Add(StringTable.Get(8394));
            this.productNames.Add(StringTable.Get(8455));
            this.productNames.Add(StringTable.Get(8506));
            this.productNames.Add(StringTable.Get(8553));
            this.productNames.Add(StringTable.Get(8604));
            this.productNames.Add(StringTable.Get(8655));
            this.productNames.Add(StringTable.Get(8706));
            this.productNames.Add(StringTable.Get(8757));
            this.productNames.Add(StringTable.Get(8808));
            this.productNames.Add(StringTable.Get(8861));
            this.productNames.Add(StringTable.Get(8912));
            this.productNames.Add(StringTable.Get(8963));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(9014));
            this.productNames.Add(StringTable.Get(9063));
            this.productNames.Add(StringTable.Get(9108));
            this.productNames.Add(StringTable.Get(9147));
            this.productNames.Add(StringTable.Get(9194));
            this.productNames.Add(StringTable.Get(9237));
            this.productNames.Add(StringTable.Get(9288));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(9335));
            this.productNames.Add(StringTable.Get(9386));
            this.productNames.Add(StringTable.Get(9433));
            this.productNames.Add(StringTable.Get(9468));
            this.productNames.Add(StringTable.Get(9517));
            this.productNames.Add(StringTable.Get(9566));
            this.productNames.Add(StringTable.Get(9615));
            this.productNames.Add(StringTable.Get(9664));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(9717));
            this.productNames.Add(StringTable.Get(9754));
            this.productNames.Add(StringTable.Get(9801));
            this.productNames.Add(StringTable.Get(9842));
            this.productNames.Add(StringTable.Get(9877));
            this.productNames.Add(StringTable.Get(9896));
            this.productNames.Add(StringTable.Get(9925));
            this.productNames.Add(StringTable.Get(9970));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(10007));
            this.productNames.Add(StringTable.Get(10044));
            this.productNames.Add(StringTable.Get(10093));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(10132));
            this.productNames.Add(StringTable.Get(10187));
            this.productNames.Add(StringTable.Get(10242));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(10297));
            this.productNames.Add(StringTable.Get(10338));
            this.productNames.Add(StringTable.Get(10371));
            this.productNames.Add(StringTable.Get(10414));
            this.productNames.Add(StringTable.Get(10443));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(10484));
            this.productNames.Add(StringTable.Get(10521));
            this.productNames.Add(StringTable.Get(10550));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(10581));
            this.productNames.Add(StringTable.Get(10606));
            this.productNames.Add(StringTable.Get(3772));
            this.productNames.Add(StringTable.Get(10649));
            // Shared cursor across all categories, so each category resumes where the previous
            // group's separator left off.
            int productIndex = 0;
            // Extra categories beyond the number of groups get empty submenus, because the inner
            // loop starts at or past Count. Surplus groups are never shown.
            for (int categoryIndex = 0; categoryIndex < this.categoryNames.Count; categoryIndex += 1)
            {
                var categoryItem = new ToolStripMenuItem(this.categoryNames[categoryIndex]);
                // The returned position is not used afterwards.
                int categoryPosition = menuItem.DropDownItems.Add(categoryItem);
                // nameIndex and productIndex advance together here, one step per entry. For
                // example, the first group is indexes 0 to 22 and its separator is at 23, so the
                // second category starts at 24.
                for (int nameIndex = productIndex; nameIndex < this.productNames.Count; nameIndex += 1)
                {
                    // String != compares by value, so a real product name equal to the separator
                    // string would also end its group.
                    if (this.productNames[nameIndex] != StringTable.Get(3772))
                    {
                        var productItem = new ToolStripMenuItem(this.productNames[nameIndex]);
                        int productPosition = categoryItem.DropDownItems.Add(productItem);
                        // productIndex equals nameIndex at this point, so this reads the URL at
                        // the same index as the name.
                        productItem.Tag = this.productUrls[productIndex];
                        // Each item gets its own subscription, and all share the one handler,
                        // which tells them apart only by sender.
                        productItem.Click += new System.EventHandler(this.OnProductItemClick);
                        productIndex += 1;
                    }
                    else
                    {
                        // Steps past the separator before leaving, so the next category's inner
                        // loop starts on its first real product rather than on the separator
                        // again.
                        productIndex += 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only raised by product items created in BuildMenu, whose Tag is always set to a string
        /// from productUrls.
        /// </summary>
        void OnProductItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            // The cast and the Tag string come from BuildMenu. Process.Start is handed the whole
            // string as the file name, with no arguments.
            System.Diagnostics.Process.Start(clickedItem.Tag.ToString());
        }
    }
}
