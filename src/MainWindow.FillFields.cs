/*
 * Loads the current item's text into the editor's controls and builds the chunk-mask checkbox
 * lists. FillLocalization cuts the [NAME] and [DESC] blocks out of currentItem. For each locale
 * tag found in the name block, it copies the text between that tag pair, in both blocks, into a
 * fixed slot of boxItemName and boxItemDesc, and English text also goes into the two text boxes.
 * Fill_ChunkMasks adds 64 checked boxes to each of ten list controls and routes their check
 * changes to Update_ChunkMasks. currentItem must be set before FillLocalization runs, and both
 * combo boxes must already hold at least 18 ComboBoxItem entries.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        #region Complex UI Filler Code
        /// <summary>
        /// Slices tagged text out of currentItem with IndexOf and C# ranges, and writes it into the
        /// name and description controls.
        /// </summary>
        private void FillLocalization()
        {
            int startIndex;
            int endIndex;

            // Adding 6, the length of "[NAME]", moves the start past the opening tag. For
            // currentItem "[NAME]Sword[/NAME]", IndexOf gives 0 and the start is 6. The closing
            // tag is at 11, so the slice is "Sword".
            startIndex = currentItem.IndexOf("[NAME]") + 6;
            // If the closing tag is absent, IndexOf returns -1 and the slice on the next line
            // throws ArgumentOutOfRangeException.
            endIndex = currentItem.IndexOf("[/NAME]");
            // The range end is exclusive, so the closing tag itself is not included.
            string nameLoc = currentItem[startIndex..endIndex];
            // Both searches run over the whole currentItem and use the first occurrence, so only
            // the first [DESC] block is read.
            startIndex = currentItem.IndexOf("[DESC]") + 6;
            endIndex = currentItem.IndexOf("[/DESC]");
            string descLoc = currentItem[startIndex..endIndex];

            string nameENUS, descENUS;

            // Only the name block decides which locales are read. The description block is
            // expected to hold the same tags, and if it does not, IndexOf gives -1 there and the
            // slice throws.
            if (nameLoc.Contains("[ENUS]"))
            {
                // The same +6 offset works for every locale tag, because each one is four letters
                // inside brackets and so six characters long.
                startIndex = nameLoc.IndexOf("[ENUS]") + 6;
                endIndex = nameLoc.IndexOf("[/ENUS]");
                nameENUS = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[0]).Content = nameENUS;
                // Slot 0 of each combo box holds the English text. This block fills it and selects
                // it.
                boxItemName.SelectedIndex = 0;
                // The English text is also put in the editable text box, so it is the value the
                // user sees first.
                txtItemName.Text = nameENUS;
                startIndex = descLoc.IndexOf("[ENUS]") + 6;
                endIndex = descLoc.IndexOf("[/ENUS]");
                descENUS = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[0]).Content = descENUS;
                boxItemDesc.SelectedIndex = 0;
                txtItemDesc.Text = descENUS;
            }
            else
            {
                // With no [ENUS] block, the whole inner text counts as the plain name and
                // description. For example, "[NAME]Sword[/NAME]" puts "Sword" in txtItemName, and
                // combo slot 0 is left as it was.
                txtItemName.Text = nameLoc;
                txtItemDesc.Text = descLoc;
            }

            // Each locale tag maps to a fixed combo index: PLPL 1, DEDE 2, FRFR 3, ESES 4, ITIT 5,
            // CZCZ 6, HUHU 7, ESMX 8, PTBR 9, KRKR 10, JPJP 11, THTH 12, ZHCN 13, ZHTW 14, TRTR
            // 15, ARAR 16, RURU 17. The order of the combo items must match this list. A locale
            // that is absent leaves its slot untouched, so that slot keeps whatever content it had
            // before this call.
            if (nameLoc.Contains("[PLPL]"))
            {
                startIndex = nameLoc.IndexOf("[PLPL]") + 6;
                endIndex = nameLoc.IndexOf("[/PLPL]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[1]).Content = name;

                // The description offsets are computed within descLoc, not reused from the name
                // search, because the two blocks have different lengths.
                startIndex = descLoc.IndexOf("[PLPL]") + 6;
                endIndex = descLoc.IndexOf("[/PLPL]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[1]).Content = desc;
            }

            // German text goes into slot 2 of both combo boxes.
            if (nameLoc.Contains("[DEDE]"))
            {
                startIndex = nameLoc.IndexOf("[DEDE]") + 6;
                endIndex = nameLoc.IndexOf("[/DEDE]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[2]).Content = name;

                startIndex = descLoc.IndexOf("[DEDE]") + 6;
                endIndex = descLoc.IndexOf("[/DEDE]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[2]).Content = desc;
            }

            // French text goes into slot 3.
            if (nameLoc.Contains("[FRFR]"))
            {
                startIndex = nameLoc.IndexOf("[FRFR]") + 6;
                endIndex = nameLoc.IndexOf("[/FRFR]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[3]).Content = name;

                startIndex = descLoc.IndexOf("[FRFR]") + 6;
                endIndex = descLoc.IndexOf("[/FRFR]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[3]).Content = desc;
            }

            // [ESES] and [ESMX] are different strings, so a search for one never matches the
            // other. They fill slots 4 and 8.
            if (nameLoc.Contains("[ESES]"))
            {
                startIndex = nameLoc.IndexOf("[ESES]") + 6;
                endIndex = nameLoc.IndexOf("[/ESES]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[4]).Content = name;

                startIndex = descLoc.IndexOf("[ESES]") + 6;
                endIndex = descLoc.IndexOf("[/ESES]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[4]).Content = desc;
            }

            if (nameLoc.Contains("[ITIT]"))
            {
                startIndex = nameLoc.IndexOf("[ITIT]") + 6;
                endIndex = nameLoc.IndexOf("[/ITIT]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[5]).Content = name;

                startIndex = descLoc.IndexOf("[ITIT]") + 6;
                endIndex = descLoc.IndexOf("[/ITIT]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[5]).Content = desc;
            }

            // Czech text goes into slot 6.
            if (nameLoc.Contains("[CZCZ]"))
            {
                startIndex = nameLoc.IndexOf("[CZCZ]") + 6;
                endIndex = nameLoc.IndexOf("[/CZCZ]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[6]).Content = name;

                startIndex = descLoc.IndexOf("[CZCZ]") + 6;
                endIndex = descLoc.IndexOf("[/CZCZ]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[6]).Content = desc;
            }

            if (nameLoc.Contains("[HUHU]"))
            {
                startIndex = nameLoc.IndexOf("[HUHU]") + 6;
                endIndex = nameLoc.IndexOf("[/HUHU]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[7]).Content = name;

                startIndex = descLoc.IndexOf("[HUHU]") + 6;
                endIndex = descLoc.IndexOf("[/HUHU]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[7]).Content = desc;
            }

            // [ESMX] fills slot 8 independently of [ESES] in slot 4.
            if (nameLoc.Contains("[ESMX]"))
            {
                startIndex = nameLoc.IndexOf("[ESMX]") + 6;
                endIndex = nameLoc.IndexOf("[/ESMX]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[8]).Content = name;

                startIndex = descLoc.IndexOf("[ESMX]") + 6;
                endIndex = descLoc.IndexOf("[/ESMX]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[8]).Content = desc;
            }

            if (nameLoc.Contains("[PTBR]"))
            {
                startIndex = nameLoc.IndexOf("[PTBR]") + 6;
                endIndex = nameLoc.IndexOf("[/PTBR]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[9]).Content = name;

                startIndex = descLoc.IndexOf("[PTBR]") + 6;
                endIndex = descLoc.IndexOf("[/PTBR]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[9]).Content = desc;
            }

            // Korean text goes into slot 10 and Japanese, below, into slot 11.
            if (nameLoc.Contains("[KRKR]"))
            {
                startIndex = nameLoc.IndexOf("[KRKR]") + 6;
                endIndex = nameLoc.IndexOf("[/KRKR]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[10]).Content = name;

                startIndex = descLoc.IndexOf("[KRKR]") + 6;
                endIndex = descLoc.IndexOf("[/KRKR]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[10]).Content = desc;
            }

            if (nameLoc.Contains("[JPJP]"))
            {
                startIndex = nameLoc.IndexOf("[JPJP]") + 6;
                endIndex = nameLoc.IndexOf("[/JPJP]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[11]).Content = name;

                startIndex = descLoc.IndexOf("[JPJP]") + 6;
                endIndex = descLoc.IndexOf("[/JPJP]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[11]).Content = desc;
            }

            if (nameLoc.Contains("[THTH]"))
            {
                startIndex = nameLoc.IndexOf("[THTH]") + 6;
                endIndex = nameLoc.IndexOf("[/THTH]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[12]).Content = name;

                startIndex = descLoc.IndexOf("[THTH]") + 6;
                endIndex = descLoc.IndexOf("[/THTH]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[12]).Content = desc;
            }

            // The two Chinese tags fill separate slots, 13 and 14.
            if (nameLoc.Contains("[ZHCN]"))
            {
                startIndex = nameLoc.IndexOf("[ZHCN]") + 6;
                endIndex = nameLoc.IndexOf("[/ZHCN]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[13]).Content = name;

                startIndex = descLoc.IndexOf("[ZHCN]") + 6;
                endIndex = descLoc.IndexOf("[/ZHCN]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[13]).Content = desc;
            }

            if (nameLoc.Contains("[ZHTW]"))
            {
                startIndex = nameLoc.IndexOf("[ZHTW]") + 6;
                endIndex = nameLoc.IndexOf("[/ZHTW]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[14]).Content = name;

                startIndex = descLoc.IndexOf("[ZHTW]") + 6;
                endIndex = descLoc.IndexOf("[/ZHTW]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[14]).Content = desc;
            }

            if (nameLoc.Contains("[TRTR]"))
            {
                startIndex = nameLoc.IndexOf("[TRTR]") + 6;
                endIndex = nameLoc.IndexOf("[/TRTR]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[15]).Content = name;

                startIndex = descLoc.IndexOf("[TRTR]") + 6;
                endIndex = descLoc.IndexOf("[/TRTR]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[15]).Content = desc;
            }

            // Arabic text goes into slot 15+1 = 16.
            if (nameLoc.Contains("[ARAR]"))
            {
                startIndex = nameLoc.IndexOf("[ARAR]") + 6;
                endIndex = nameLoc.IndexOf("[/ARAR]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[16]).Content = name;

                startIndex = descLoc.IndexOf("[ARAR]") + 6;
                endIndex = descLoc.IndexOf("[/ARAR]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[16]).Content = desc;
            }

            // Russian is the highest slot, 17. A combo box with fewer than 18 items makes
            // Items[17] throw, and a non-ComboBoxItem entry makes the cast throw.
            if (nameLoc.Contains("[RURU]"))
            {
                startIndex = nameLoc.IndexOf("[RURU]") + 6;
                endIndex = nameLoc.IndexOf("[/RURU]");
                string name = nameLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemName.Items[17]).Content = name;

                startIndex = descLoc.IndexOf("[RURU]") + 6;
                endIndex = descLoc.IndexOf("[/RURU]");
                string desc = descLoc[startIndex..endIndex];
                ((ComboBoxItem)boxItemDesc.Items[17]).Content = desc;
            }
        }

        /// <summary>
        /// Builds 64 × 10 = 640 checkboxes in all. Existing items are not cleared first, so a
        /// second call would append another 64 to each list.
        /// </summary>
        private void Fill_ChunkMasks()
        {
            // The labels run from "submesh0" to "submesh63". Each box's position in Items equals
            // its number i.
            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                // The handlers are attached after IsChecked is set in the initializer, so building
                // the box does not call Update_ChunkMasks. Checking and unchecking both go to the
                // same handler.
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_F_TPP.Items.Add(check);
            }

            // Same 64 boxes for the first-person list.
            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_F_FPP.Items.Add(check);
            }

            // Same 64 boxes for the partial list.
            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_F_Partial.Items.Add(check);
            }

            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_F_PartialFPP.Items.Add(check);
            }

            // The four M lists mirror the four F lists above, with identical labels and defaults.
            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_M_TPP.Items.Add(check);
            }

            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_M_FPP.Items.Add(check);
            }

            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_M_Partial.Items.Add(check);
            }

            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_M_PartialFPP.Items.Add(check);
            }

            // The overrides lists get the same 64 boxes, all starting checked like every other
            // list.
            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                boxChunkMask_F_Overrides.Items.Add(check);
            }

            for (int i = 0; i < 64; i++)
            {
                CheckBox check = new()
                {
                    Content = "submesh" + i.ToString(),
                    Width = 163,
                    IsChecked = true
                };
                check.Checked += Update_ChunkMasks;
                check.Unchecked += Update_ChunkMasks;
                // Last of the ten lists. Each one is filled independently, so its boxes are
                // separate objects from those in the other lists.
                boxChunkMask_M_Overrides.Items.Add(check);
            }
        }
        #endregion
    }
}
