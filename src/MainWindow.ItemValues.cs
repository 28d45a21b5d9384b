/*
 * Turns the window's selections into the strings and numbers an item entry needs, mostly by
 * writing results into window fields rather than returning them. The slot combo gives a type name
 * and a number from 1 to 7, the quality combo a rarity word, and the vendor checkboxes a bitmask
 * plus a label. The name and description combos give language-tagged text. GetVisualTag and
 * GetEquipmentType are plain lookups from a number to a name. FillItemLists reverses the type and
 * vendor mappings, so a change to either table here needs a matching change there.
 */
using System;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.IO.Compression;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        //useful stuff
        private static string GetVisualTag(int num)
        {
            // Positions 0 to 19 each have their own tag name, and every other value, whether
            // negative or 20 and up, returns hide_Feet.
            if (num == 0)
            {
                return "hide_H1";
            }
            else if (num == 1)
            {
                return "hide_F1";
            }
            else if (num == 2)
            {
                return "hide_T1";
            }
            else if (num == 3)
            {
                return "hide_T1part";
            }
            else if (num == 4)
            {
                // The position of each name is fixed by this chain, so inserting a tag would
                // renumber every name after it.
                return "hide_T2";
            }
            else if (num == 5)
            {
                return "hide_L1";
            }
            else if (num == 6)
            {
                return "hide_S1";
            }
            else if (num == 7)
            {
                return "hide_Head";
            }
            else if (num == 8)
            {
                return "hide_Hair";
            }
            else if (num == 9)
            {
                return "hide_Torso";
            }
            else if (num == 10)
            {
                return "hide_Chest";
            }
            else if (num == 11)
            {
                return "hide_CollarBone";
            }
            else if (num == 12)
            {
                return "hide_UpperAbdomen";
            }
            else if (num == 13)
            {
                return "hide_LowerAbdomen";
            }
            else if (num == 14)
            {
                return "hide_Arms";
            }
            else if (num == 15)
            {
                return "hide_Genitals";
            }
            else if (num == 16)
            {
                return "hide_Legs";
            }
            else if (num == 17)
            {
                return "hide_Thighs";
            }
            else if (num == 18)
            {
                return "hide_Calves";
            }
            else if (num == 19)
            {
                return "hide_Ankles";
            }
            else 
            {
                return "hide_Feet";
            }
        }

        /// <summary>
        /// Sets itemType and numType from the slot combo. Indexes 0 to 5 give the six
        /// Generic...Clothing names with numType equal to index plus one; for example, index 3
        /// gives GenericOuterChestClothing and 4. Any other index, including -1 when nothing is
        /// selected, gives Outfit and 7.
        /// </summary>
        private void GetItemType()
        {
            if (boxItemSlot.SelectedIndex == 0)
            {
                itemType = "GenericHeadClothing";
                // Both outputs follow the combo's item order, so reordering the slot combo changes
                // them together.
                numType = 1;
            }
            else if (boxItemSlot.SelectedIndex == 1)
            {
                itemType = "GenericFaceClothing";
                numType = 2;
            }
            else if (boxItemSlot.SelectedIndex == 2)
            {
                itemType = "GenericInnerChestClothing";
                numType = 3;
            }
            else if (boxItemSlot.SelectedIndex == 3)
            {
                itemType = "GenericOuterChestClothing";
                numType = 4;
            }
            else if (boxItemSlot.SelectedIndex == 4)
            {
                itemType = "GenericLegClothing";
                numType = 5;
            }
            else if (boxItemSlot.SelectedIndex == 5)
            {
                itemType = "GenericFootClothing";
                numType = 6;
            }
            else
            {
                // Outfit is also the fallback in FillItemLists, which shows every unrecognised
                // type as Outfit.
                itemType = "Outfit";
                numType = 7;
            }
        }

        /// <summary>
        /// Sets itemQuality from the quality combo: indexes 0 to 4 give Random, Common, Uncommon,
        /// Rare and Epic. Any other index, including -1 for no selection, gives Legendary.
        /// </summary>
        private void GetItemQuality()
        {
            if (boxQuality.SelectedIndex == 0)
            {
                //item quality
                itemQuality = "Random";
            }
            else if (boxQuality.SelectedIndex == 1)
            {
                //item quality
                itemQuality = "Common";
            }
            else if (boxQuality.SelectedIndex == 2)
            {
                //item quality
                itemQuality = "Uncommon";
            }
            else if (boxQuality.SelectedIndex == 3)
            {
                //item quality
                itemQuality = "Rare";
            }
            else if (boxQuality.SelectedIndex == 4)
            {
                //item quality
                itemQuality = "Epic";
            }
            else
            {
                //item quality
                itemQuality = "Legendary";
            }
        }

        /// <summary>
        /// Reads the vendor checkboxes into vendorsNum, the bitmask as a decimal string, and
        /// vendorsName, the label. The box at position n, counting from 1, contributes 2^(n-1), the
        /// same numbering FillItemLists uses for single vendors. With the second and fifth boxes
        /// checked, vendorsNum is 2 + 16 = "18" and vendorsName is "Multiple (2)".
        /// </summary>
        private void GetVendor()
        {
            // BigInteger holds the mask so it stays exact however many boxes there are.
            BigInteger numVendorFlag = 1;
            BigInteger vendorBitMask = 0;
            int numVendorChecked = 0;
            int bitWatcher = 0;
            int firstBitRecord = 0;
            foreach (CheckBox checkbox in boxVendor.Items)
            {
                if (checkbox.IsChecked == true)
                {
                    vendorBitMask += numVendorFlag;
                    numVendorChecked += 1;
                }
                // Doubling the flag on every box, checked or not, ties each bit to the box's
                // position.
                numVendorFlag *= 2;
                // After this increment, bitWatcher is the 1-based position of the current box.
                bitWatcher += 1;
                // The count first equals 1 at the first checked box, and firstBitRecord then
                // blocks the later boxes, so the name comes from that box alone. If the third box
                // is the only one checked, the name is Northside, matching the 4 that its bit
                // stands for.
                if (numVendorChecked == 1 && firstBitRecord == 0)
                {
                    if(bitWatcher == 1)
                    {
                        // The names follow the checkbox order, the same order VendorsChanged and
                        // FillItemLists use.
                        vendorsName = "Little China";
                    }
                    if (bitWatcher == 2)
                    {
                        vendorsName = "Kabuki";
                    }
                    if (bitWatcher == 3)
                    {
                        vendorsName = "Northside";
                    }
                    if (bitWatcher == 4)
                    {
                        vendorsName = "Japantown N";
                    }
                    if (bitWatcher == 5)
                    {
                        vendorsName = "Japantown S";
                    }
                    if (bitWatcher == 6)
                    {
                        vendorsName = "Charter Hill";
                    }
                    if (bitWatcher == 7)
                    {
                        vendorsName = "Arroyoo";
                    }
                    if (bitWatcher == 8)
                    {
                        vendorsName = "Rancho Coronado";
                    }
                    if (bitWatcher == 9)
                    {
                        vendorsName = "Red Peaks";
                    }
                    if (bitWatcher == 10)
                    {
                        vendorsName = "Downtown";
                    }
                    if (bitWatcher == 11)
                    {
                        vendorsName = "Corpo Plaza";
                    }
                    if (bitWatcher == 12)
                    {
                        vendorsName = "Wellsprings";
                    }
                    if (bitWatcher == 13)
                    {
                        vendorsName = "Coastview";
                    }
                    if (bitWatcher == 14)
                    {
                        vendorsName = "West Wind Estate";
                    }
                    firstBitRecord += 1;
                }
            }
            // vendorsNum is "0" when no box is checked.
            vendorsNum = vendorBitMask.ToString();
            // The per-box name stands only when exactly one box is checked; with none or several
            // checked, it is replaced here.
            if(numVendorChecked == 0)
            {
                vendorsName = "";
            }
            else if(numVendorChecked > 1)
            {
                vendorsName = "Multiple (" + numVendorChecked.ToString() + ")";
            }
        }

        /// <summary>
        /// Maps a numeric equipment slot code, given as text, to its slot name; codes "1" to "46"
        /// each have a name. Matching is by exact string comparison, so "01" or " 1" finds nothing.
        /// </summary>
        private string GetEquipmentType(string equipmentSlot)
        {
            string result = "";
            // Every if is tested even after a match, but the codes are distinct, so at most one of
            // them assigns result.
            if (equipmentSlot == "1")
            {
                result = "Head";
            }
            if (equipmentSlot == "2")
            {
                result = "Balaclava";
            }
            if (equipmentSlot == "3")
            {
                result = "Mask";
            }
            if (equipmentSlot == "4")
            {
                result = "Glasses";
            }
            if (equipmentSlot == "5")
            {
                result = "Wreath";
            }
            if (equipmentSlot == "6")
            {
                result = "EarLeft";
            }
            if (equipmentSlot == "7")
            {
                result = "EarRight";
            }
            if (equipmentSlot == "8")
            {
                result = "Neckwear";
            }
            if (equipmentSlot == "9")
            {
                result = "NecklaceTight";
            }
            if (equipmentSlot == "10")
            {
                result = "NecklaceShort";
            }
            if (equipmentSlot == "11")
            {
                result = "NecklaceLong";
            }
            if (equipmentSlot == "12")
            {
                result = "TorsoUnder";
            }
            if (equipmentSlot == "13")
            {
                result = "TorsoInner";
            }
            if (equipmentSlot == "14")
            {
                result = "TorsoMiddle";
            }
            if (equipmentSlot == "15")
            {
                result = "TorsoOuter";
            }
            if (equipmentSlot == "16")
            {
                result = "TorsoAux";
            }
            if (equipmentSlot == "17")
            {
                result = "Back";
            }
            if (equipmentSlot == "18")
            {
                // Left and right pairs sit on consecutive codes, left first, as with 18 and 19
                // here.
                result = "ShoulderLeft";
            }
            if (equipmentSlot == "19")
            {
                result = "ShoulderRight";
            }
            if (equipmentSlot == "20")
            {
                result = "WristLeft";
            }
            if (equipmentSlot == "21")
            {
                result = "WristRight";
            }
            if (equipmentSlot == "22")
            {
                result = "HandLeft";
            }
            if (equipmentSlot == "23")
            {
                result = "HandRight";
            }
            if (equipmentSlot == "24")
            {
                result = "FingersLeft";
            }
            if (equipmentSlot == "25")
            {
                result = "FingersRight";
            }
            if (equipmentSlot == "26")
            {
                result = "FingernailsLeft";
            }
            if (equipmentSlot == "27")
            {
                result = "FingernailsRight";
            }
            if (equipmentSlot == "28")
            {
                result = "Waist";
            }
            if (equipmentSlot == "29")
            {
                result = "LegsInner";
            }
            if (equipmentSlot == "30")
            {
                result = "LegsMiddle";
            }
            if (equipmentSlot == "31")
            {
                result = "LegsOuter";
            }
            if (equipmentSlot == "32")
            {
                result = "ThighLeft";
            }
            if (equipmentSlot == "33")
            {
                result = "ThighRight";
            }
            if (equipmentSlot == "34")
            {
                result = "AnkleLeft";
            }
            if (equipmentSlot == "35")
            {
                result = "AnkleRight";
            }
            if (equipmentSlot == "36")
            {
                result = "Feet";
            }
            if (equipmentSlot == "37")
            {
                result = "ToesLeft";
            }
            if (equipmentSlot == "38")
            {
                result = "ToesRight";
            }
            if (equipmentSlot == "39")
            {
                result = "ToenailsLeft";
            }
            if (equipmentSlot == "40")
            {
                result = "ToenailsRight";
            }
            if (equipmentSlot == "41")
            {
                result = "BodyUnder";
            }
            if (equipmentSlot == "42")
            {
                result = "BodyInner";
            }
            if (equipmentSlot == "43")
            {
                result = "BodyMiddle";
            }
            if (equipmentSlot == "44")
            {
                result = "BodyOuter";
            }
            if (equipmentSlot == "45")
            {
                result = "HandPropLeft";
            }
            if (equipmentSlot == "46")
            {
                result = "HandPropRight";
            }
            // Any other code, including the "0" that FillItemLists stores for entries without
            // [EQEX], returns an empty string.
            return result;
        }

        /// <summary>
        /// Builds itemLocName and itemLocDesc from the name and description combos, where item i of
        /// each combo holds one language's text. An item that still shows the language's label
        /// counts as unset. Each language that has a name is appended as [CODE]text[/CODE], in the
        /// fixed order English, Polish, German, French, Spanish, Italian, Czech, Hungarian, Latin
        /// American Spanish, Brazilian Portuguese, Korean, Japanese, Thai, Simplified Chinese,
        /// Traditional Chinese, Turkish, Arabic, Russian. Both combos need at least 18 items.
        /// </summary>
        private void GetLocalization()
        {
            //localization name
            itemLocName = "";
            // Both strings are reset before building, so a repeated call does not append a second
            // copy.
            itemLocDesc = "";
            // English is checked only for an empty name, not for a label. When the name is
            // present, the English description is added as it stands, even if it is empty.
            if (((ComboBoxItem)(boxItemName.Items[0])).Content.ToString() != "")
            {
                // FillItemLists cuts this [ENUS] segment out for the item row. If the English name
                // is empty, no segment is written, and FillItemLists wraps the whole stored name
                // in [ENUS] tags when reading it back.
                itemLocName = itemLocName + "[ENUS]" + ((ComboBoxItem)(boxItemName.Items[0])).Content.ToString() + "[/ENUS]";
                itemLocDesc = itemLocDesc + "[ENUS]" + ((ComboBoxItem)(boxItemDesc.Items[0])).Content.ToString() + "[/ENUS]";

            }
            // A language counts as set when its name is neither empty nor the language label, here
            // "Polish". Its description tags are then always written, so both strings carry the
            // same languages in the same order.
            if (((ComboBoxItem)(boxItemName.Items[1])).Content.ToString() != "Polish" && ((ComboBoxItem)(boxItemName.Items[1])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[PLPL]" + ((ComboBoxItem)(boxItemName.Items[1])).Content.ToString() + "[/PLPL]";
                // An unedited description leaves an empty pair: a name "X" with the description
                // still showing "Polish" gives "[PLPL]X[/PLPL]" and "[PLPL][/PLPL]". If the name
                // is unset, the description is left out entirely.
                itemLocDesc = itemLocDesc + "[PLPL]";
                // Only the label is filtered here, so an empty description also yields an empty
                // pair.
                if (((ComboBoxItem)(boxItemDesc.Items[1])).Content.ToString() != "Polish")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[1])).Content.ToString();
                }
                itemLocDesc += "[/PLPL]";
            }
            if (((ComboBoxItem)(boxItemName.Items[2])).Content.ToString() != "German" && ((ComboBoxItem)(boxItemName.Items[2])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[DEDE]" + ((ComboBoxItem)(boxItemName.Items[2])).Content.ToString() + "[/DEDE]";
                itemLocDesc = itemLocDesc + "[DEDE]";
                if (((ComboBoxItem)(boxItemDesc.Items[2])).Content.ToString() != "German")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[2])).Content.ToString();
                }
                itemLocDesc += "[/DEDE]";
            }
            if (((ComboBoxItem)(boxItemName.Items[3])).Content.ToString() != "French" && ((ComboBoxItem)(boxItemName.Items[3])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[FRFR]" + ((ComboBoxItem)(boxItemName.Items[3])).Content.ToString() + "[/FRFR]";
                itemLocDesc = itemLocDesc + "[FRFR]";
                if (((ComboBoxItem)(boxItemDesc.Items[3])).Content.ToString() != "French")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[3])).Content.ToString();
                }
                itemLocDesc += "[/FRFR]";
            }
            if (((ComboBoxItem)(boxItemName.Items[4])).Content.ToString() != "Spanish" && ((ComboBoxItem)(boxItemName.Items[4])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[ESES]" + ((ComboBoxItem)(boxItemName.Items[4])).Content.ToString() + "[/ESES]";
                itemLocDesc = itemLocDesc + "[ESES]";
                if (((ComboBoxItem)(boxItemDesc.Items[4])).Content.ToString() != "Spanish")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[4])).Content.ToString();
                }
                itemLocDesc += "[/ESES]";
            }
            if (((ComboBoxItem)(boxItemName.Items[5])).Content.ToString() != "Italian" && ((ComboBoxItem)(boxItemName.Items[5])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[ITIT]" + ((ComboBoxItem)(boxItemName.Items[5])).Content.ToString() + "[/ITIT]";
                itemLocDesc = itemLocDesc + "[ITIT]";
                if (((ComboBoxItem)(boxItemDesc.Items[5])).Content.ToString() != "Italian")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[5])).Content.ToString();
                }
                itemLocDesc += "[/ITIT]";
            }
            if (((ComboBoxItem)(boxItemName.Items[6])).Content.ToString() != "Czech" && ((ComboBoxItem)(boxItemName.Items[6])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[CZCZ]" + ((ComboBoxItem)(boxItemName.Items[6])).Content.ToString() + "[/CZCZ]";
                itemLocDesc = itemLocDesc + "[CZCZ]";
                if (((ComboBoxItem)(boxItemDesc.Items[6])).Content.ToString() != "Czech")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[6])).Content.ToString();
                }
                itemLocDesc += "[/CZCZ]";
            }
            if (((ComboBoxItem)(boxItemName.Items[7])).Content.ToString() != "Hungarian" && ((ComboBoxItem)(boxItemName.Items[7])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[HUHU]" + ((ComboBoxItem)(boxItemName.Items[7])).Content.ToString() + "[/HUHU]";
                itemLocDesc = itemLocDesc + "[HUHU]";
                if (((ComboBoxItem)(boxItemDesc.Items[7])).Content.ToString() != "Hungarian")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[7])).Content.ToString();
                }
                itemLocDesc += "[/HUHU]";
            }
            // The label compared here is the full text "Latin American Spanish", so a combo item
            // must match it exactly, case included, to count as unset.
            if (((ComboBoxItem)(boxItemName.Items[8])).Content.ToString() != "Latin American Spanish" && ((ComboBoxItem)(boxItemName.Items[8])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[ESMX]" + ((ComboBoxItem)(boxItemName.Items[8])).Content.ToString() + "[/ESMX]";
                itemLocDesc = itemLocDesc + "[ESMX]";
                if (((ComboBoxItem)(boxItemDesc.Items[8])).Content.ToString() != "Latin American Spanish")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[8])).Content.ToString();
                }
                itemLocDesc += "[/ESMX]";
            }
            if (((ComboBoxItem)(boxItemName.Items[9])).Content.ToString() != "Brazilian Portuguese" && ((ComboBoxItem)(boxItemName.Items[9])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[PTBR]" + ((ComboBoxItem)(boxItemName.Items[9])).Content.ToString() + "[/PTBR]";
                itemLocDesc = itemLocDesc + "[PTBR]";
                if (((ComboBoxItem)(boxItemDesc.Items[9])).Content.ToString() != "Brazilian Portuguese")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[9])).Content.ToString();
                }
                itemLocDesc += "[/PTBR]";
            }
            if (((ComboBoxItem)(boxItemName.Items[10])).Content.ToString() != "Korean" && ((ComboBoxItem)(boxItemName.Items[10])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[KRKR]" + ((ComboBoxItem)(boxItemName.Items[10])).Content.ToString() + "[/KRKR]";
                itemLocDesc = itemLocDesc + "[KRKR]";
                if (((ComboBoxItem)(boxItemDesc.Items[10])).Content.ToString() != "Korean")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[10])).Content.ToString();
                }
                itemLocDesc += "[/KRKR]";
            }
            if (((ComboBoxItem)(boxItemName.Items[11])).Content.ToString() != "Japanese" && ((ComboBoxItem)(boxItemName.Items[11])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[JPJP]" + ((ComboBoxItem)(boxItemName.Items[11])).Content.ToString() + "[/JPJP]";
                itemLocDesc = itemLocDesc + "[JPJP]";
                if (((ComboBoxItem)(boxItemDesc.Items[11])).Content.ToString() != "Japanese")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[11])).Content.ToString();
                }
                itemLocDesc += "[/JPJP]";
            }
            if (((ComboBoxItem)(boxItemName.Items[12])).Content.ToString() != "Thai" && ((ComboBoxItem)(boxItemName.Items[12])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[THTH]" + ((ComboBoxItem)(boxItemName.Items[12])).Content.ToString() + "[/THTH]";
                itemLocDesc = itemLocDesc + "[THTH]";
                if (((ComboBoxItem)(boxItemDesc.Items[12])).Content.ToString() != "Thai")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[12])).Content.ToString();
                }
                itemLocDesc += "[/THTH]";
            }
            // Simplified and Traditional Chinese use separate codes, ZHCN and ZHTW, and are
            // written as separate segments.
            if (((ComboBoxItem)(boxItemName.Items[13])).Content.ToString() != "Simplified Chinese" && ((ComboBoxItem)(boxItemName.Items[13])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[ZHCN]" + ((ComboBoxItem)(boxItemName.Items[13])).Content.ToString() + "[/ZHCN]";
                itemLocDesc = itemLocDesc + "[ZHCN]";
                if (((ComboBoxItem)(boxItemDesc.Items[13])).Content.ToString() != "Simplified Chinese")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[13])).Content.ToString();
                }
                itemLocDesc += "[/ZHCN]";
            }
            if (((ComboBoxItem)(boxItemName.Items[14])).Content.ToString() != "Traditional Chinese" && ((ComboBoxItem)(boxItemName.Items[14])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[ZHTW]" + ((ComboBoxItem)(boxItemName.Items[14])).Content.ToString() + "[/ZHTW]";
                itemLocDesc = itemLocDesc + "[ZHTW]";
                if (((ComboBoxItem)(boxItemDesc.Items[14])).Content.ToString() != "Traditional Chinese")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[14])).Content.ToString();
                }
                itemLocDesc += "[/ZHTW]";
            }
            if (((ComboBoxItem)(boxItemName.Items[15])).Content.ToString() != "Turkish" && ((ComboBoxItem)(boxItemName.Items[15])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[TRTR]" + ((ComboBoxItem)(boxItemName.Items[15])).Content.ToString() + "[/TRTR]";
                itemLocDesc = itemLocDesc + "[TRTR]";
                if (((ComboBoxItem)(boxItemDesc.Items[15])).Content.ToString() != "Turkish")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[15])).Content.ToString();
                }
                itemLocDesc += "[/TRTR]";
            }
            if (((ComboBoxItem)(boxItemName.Items[16])).Content.ToString() != "Arabic" && ((ComboBoxItem)(boxItemName.Items[16])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[ARAR]" + ((ComboBoxItem)(boxItemName.Items[16])).Content.ToString() + "[/ARAR]";
                itemLocDesc = itemLocDesc + "[ARAR]";
                if (((ComboBoxItem)(boxItemDesc.Items[16])).Content.ToString() != "Arabic")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[16])).Content.ToString();
                }
                itemLocDesc += "[/ARAR]";
            }
            // Russian at index 17 is the last language read; any further combo items are ignored.
            if (((ComboBoxItem)(boxItemName.Items[17])).Content.ToString() != "Russian" && ((ComboBoxItem)(boxItemName.Items[17])).Content.ToString() != "")
            {
                itemLocName = itemLocName + "[RURU]" + ((ComboBoxItem)(boxItemName.Items[17])).Content.ToString() + "[/RURU]";
                itemLocDesc = itemLocDesc + "[RURU]";
                if (((ComboBoxItem)(boxItemDesc.Items[17])).Content.ToString() != "Russian")
                {
                    itemLocDesc += ((ComboBoxItem)(boxItemDesc.Items[17])).Content.ToString();
                }
                itemLocDesc += "[/RURU]";
            }
        }
    }
}
