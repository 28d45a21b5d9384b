/*
 * Keeps the item project in step across three forms: the parallel per-field lists (lstItemID,
 * lstItemName and the rest), the saveItems list of one tagged text record per item, and the rows
 * of listItems. Index k means the same item in every list and in every row, so each method that
 * changes one of them changes all of them at the same index. AddData builds or rewrites one record
 * from the window's controls and fields. SaveData writes a header line plus every record to the
 * .eia file. LoadData parses that file back, upgrading records from older save versions.
 * RemoveData deletes the selected item and its files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace EasyItemAdditions;

public partial class MainWindow
{
    /// <summary>
    /// Builds one item record from the form and either appends it or, in editMode, overwrites the
    /// entry at listItems.SelectedIndex in every parallel list, in saveItems and in
    /// listItems.Items. The record is a single line of bracket-tagged fields, followed by an
    /// [F]…[/F] block and then an [M]…[/M] block. Inside each block, sections appear only when
    /// their create_/add_ flags allow. In edit mode a row must be selected, because every write
    /// below indexes by SelectedIndex.
    /// </summary>
    private void AddData()
    {
        // These four calls run before any field is read below, so whatever they store in itemType,
        // itemQuality, vendorsNum and the localization fields is what gets recorded.
        GetItemType();
        GetItemQuality();
        GetVendor();
        GetLocalization();

        int itemNum;

        // The two check boxes are stored as "1" or "0" through Convert.ToInt32 of a bool?. A null
        // IsChecked also gives "0". The equipment slot is stored as its combo index, so "0" means
        // the first entry.
        string
            strItemID = txtItemID.Text,
            strItemName = itemLocName,
            strItemDesc = itemLocDesc,
            strIconPath = iconPath,
            strIconSlot = iconSlot,
            strItemType = itemType,
            strItemQuality = itemQuality,
            strVendor = vendorsNum,
            strScaleToPlayer = Convert.ToInt32(checkScaleToPlayer.IsChecked).ToString(),
            strIconicItem = Convert.ToInt32(checkIconicItem.IsChecked).ToString(),
            strEquipType = boxEquipmentSlot.SelectedIndex.ToString();

        if (editMode)
        {
            this.lstItemID[this.listItems.SelectedIndex] = strItemID;
            this.lstItemName[this.listItems.SelectedIndex] = strItemName;
            this.lstItemDesc[this.listItems.SelectedIndex] = strItemDesc;
            this.lstIconPath[this.listItems.SelectedIndex] = strIconPath;
            this.lstIconSlot[this.listItems.SelectedIndex] = strIconSlot;
            this.lstItemType[this.listItems.SelectedIndex] = strItemType;
            this.lstItemQuality[this.listItems.SelectedIndex] = strItemQuality;
            this.lstItemVendor[this.listItems.SelectedIndex] = strVendor;
            this.lstScaleToPlayer[this.listItems.SelectedIndex] = strScaleToPlayer;
            this.lstIconicItem[this.listItems.SelectedIndex] = strIconicItem;
            this.lstEquipmentType[this.listItems.SelectedIndex] = strEquipType;
            // The row number shown in the list is 1-based. Editing the third row (index 2) shows
            // item number 3.
            itemNum = this.listItems.SelectedIndex + 1;
        }
        else
        {
            this.lstItemID.Add(strItemID);
            this.lstItemName.Add(strItemName);
            this.lstItemDesc.Add(strItemDesc);
            this.lstIconPath.Add(strIconPath);
            this.lstIconSlot.Add(strIconSlot);
            this.lstItemType.Add(strItemType);
            this.lstItemQuality.Add(strItemQuality);
            this.lstItemVendor.Add(strVendor);
            this.lstScaleToPlayer.Add(strScaleToPlayer);
            this.lstIconicItem.Add(strIconicItem);
            this.lstEquipmentType.Add(strEquipType);
            // A new item is last in every list, so its 1-based number equals the new count.
            itemNum = lstItemID.Count;
        }


        string
            strSaveItemF = "",
            strSaveItemM = "";

        // Every later female section also needs create_TPP_F. Without TPP the female block is
        // exactly "[F][/F]".
        if (create_TPP_F)
        {
            // Each tag joins one list with commas, and the lists are index-aligned per mesh. Two
            // meshes with paths a and b give "[MESH]a,b[/MESH]", and the [APP], [CHNK] and other
            // tags hold their values in the same order.
            string
                strMeshF = string.Join(",", this.lst_F_TPP_MeshPath.ToArray()),
                strAppF = string.Join(",", this.lst_F_TPP_AppName.ToArray()),
                strChunkF = string.Join(",", this.lst_F_TPP_ChunkMask.ToArray()),
                strShadowF = string.Join(",", this.lst_F_TPP_CastShadows.ToArray()),
                strIsHairF = string.Join(",", this.lst_F_TPP_IsHair.ToArray()),
                strRigF = string.Join(",", this.lst_F_TPP_RigPath.ToArray()),
                strAnimF = string.Join(",", this.lst_F_TPP_AnimPath.ToArray());

            strSaveItemF = strSaveItemF
                           + "[F][TPP][MESH]" + strMeshF + "[/MESH][APP]" + strAppF + "[/APP][CHNK]" + strChunkF + "[/CHNK][SHDW]" + strShadowF +
                           "[/SHDW][ISHR]" + strIsHairF + "[/ISHR][RIG]" + strRigF + "[/RIG][ANIM]" + strAnimF + "[/ANIM][TAGS]" + this.visualTags_F
                           + "[/TAGS][/TPP]";
        }
        else
        {
            strSaveItemF = "[F]";
        }

        // A full first-person section needs create_FPP_F with create_FPP_Hidden_F off. The
        // "Hidden" marker needs the reverse. If both flags are set, no [FPP] tag is written at
        // all.
        if (create_TPP_F && create_FPP_F && !create_FPP_Hidden_F)
        {
            string
                strMeshF = string.Join(",", this.lst_F_FPP_MeshPath.ToArray()),
                strAppF = string.Join(",", this.lst_F_FPP_AppName.ToArray()),
                strChunkF = string.Join(",", this.lst_F_FPP_ChunkMask.ToArray()),
                strShadowF = string.Join(",", this.lst_F_FPP_CastShadows.ToArray());

            strSaveItemF = strSaveItemF
                           + "[FPP][MESH]" + strMeshF + "[/MESH][APP]" + strAppF + "[/APP][CHNK]" + strChunkF + "[/CHNK][SHDW]" + strShadowF + "[/SHDW][/FPP]";
        }
        else if (create_TPP_F && !create_FPP_F && create_FPP_Hidden_F)
        {
            strSaveItemF = strSaveItemF + "[FPP]Hidden[/FPP]";
        }



        if (create_TPP_F && create_Partial_F)
        {
            string
                strMeshF = string.Join(",", this.lst_F_Partial_MeshPath.ToArray()),
                strAppF = string.Join(",", this.lst_F_Partial_AppName.ToArray()),
                strChunkF = string.Join(",", this.lst_F_Partial_ChunkMask.ToArray()),
                strShadowF = string.Join(",", this.lst_F_Partial_CastShadows.ToArray());

            strSaveItemF = strSaveItemF
                           + "[TPRT][MESH]" + strMeshF + "[/MESH][APP]" + strAppF + "[/APP][CHNK]" + strChunkF + "[/CHNK][SHDW]" + strShadowF + "[/SHDW][/TPRT]";
        }

        // The first-person partial section [FPRT] is gated on TPP, FPP and Partial together.
        // create_FPP_Hidden_F is not checked here.
        if (create_TPP_F && create_FPP_F && create_Partial_F)
        {
            string
                strMeshF = string.Join(",", this.lst_F_PartialFPP_MeshPath.ToArray()),
                strAppF = string.Join(",", this.lst_F_PartialFPP_AppName.ToArray()),
                strChunkF = string.Join(",", this.lst_F_PartialFPP_ChunkMask.ToArray()),
                strShadowF = string.Join(",", this.lst_F_PartialFPP_CastShadows.ToArray());

            strSaveItemF = strSaveItemF
                           + "[FPRT][MESH]" + strMeshF + "[/MESH][APP]" + strAppF + "[/APP][CHNK]" + strChunkF + "[/CHNK][SHDW]" + strShadowF + "[/SHDW][/FPRT]";
        }

        // The preset branch wins when both hair flags are set, so the custom mesh paths are
        // written only when create_Hair_F is off.
        if (create_TPP_F && create_Hair_F)
        {
            string strHairF = "";
            // Indexes 1 through 13 are written as the same number. Index 0, no selection (-1) or
            // any other index leaves the value empty, which gives "[HAIR][/HAIR]".
            if (boxHair_F.SelectedIndex == 1)
            {
                strHairF = "1";
            }
            else if (boxHair_F.SelectedIndex == 2)
            {
                strHairF = "2";
            }
            else if (boxHair_F.SelectedIndex == 3)
            {
                strHairF = "3";
            }
            else if (boxHair_F.SelectedIndex == 4)
            {
                strHairF = "4";
            }
            else if (boxHair_F.SelectedIndex == 5)
            {
                strHairF = "5";
            }
            else if (boxHair_F.SelectedIndex == 6)
            {
                strHairF = "6";
            }
            else if (boxHair_F.SelectedIndex == 7)
            {
                strHairF = "7";
            }
            else if (boxHair_F.SelectedIndex == 8)
            {
                strHairF = "8";
            }
            else if (boxHair_F.SelectedIndex == 9)
            {
                strHairF = "9";
            }
            else if (boxHair_F.SelectedIndex == 10)
            {
                strHairF = "10";
            }
            else if (boxHair_F.SelectedIndex == 11)
            {
                strHairF = "11";
            }
            else if (boxHair_F.SelectedIndex == 12)
            {
                strHairF = "12";
            }
            else if (boxHair_F.SelectedIndex == 13)
            {
                strHairF = "13";
            }

            strSaveItemF = strSaveItemF + "[HAIR]" + strHairF + "[/HAIR]";
        }
        else if (create_TPP_F && create_HairCustom_F)
        {
            // Custom hair is always four comma-joined paths in a fixed order: buzz, short, long,
            // dreads. An empty text box still keeps its slot, so "a,,c,d" has an empty second
            // entry.
            string[] meshLocations_Hair_F = new string[]
            {
                this.txtMeshLoc_F_HairBuzz.Text,
                this.txtMeshLoc_F_HairShort.Text,
                this.txtMeshLoc_F_HairLong.Text,
                this.txtMeshLoc_F_HairDreads.Text
            };

            strSaveItemF = strSaveItemF + "[HAIR]" + string.Join(",", meshLocations_Hair_F) + "[/HAIR]";
        }

        if (create_TPP_F && add_Overrides_F)
        {
            string
                strEntF = string.Join(",", this.lst_F_Overrides_EntPath.ToArray()),
                strCompF = string.Join(",", this.lst_F_Overrides_ComponentName.ToArray()),
                strAppF = string.Join(",", this.lst_F_Overrides_AppName.ToArray()),
                strChunkF = string.Join(",", this.lst_F_Overrides_ChunkMask.ToArray());

            strSaveItemF = strSaveItemF
                           + "[OVER][ENT]" + strEntF + "[/ENT][COMP]" + strCompF + "[/COMP][APP]" + strAppF + "[/APP][CHNK]" + strChunkF + "[/CHNK][/OVER]";
        }

        // Closed unconditionally, so the female block is well-formed whichever sections were
        // added.
        strSaveItemF += "[/F]";

        #region TPP/FPP/Partial MALE ITEM--------------------------------------------------------------------------------------------------------------------

        // Mirrors the female block with the male lists, flags and tags. The male block is
        // "[M][/M]" when create_TPP_M is off.
        if (create_TPP_M)
        {
            string
                strMeshM = string.Join(",", this.lst_M_TPP_MeshPath.ToArray()),
                strAppM = string.Join(",", this.lst_M_TPP_AppName.ToArray()),
                strChunkM = string.Join(",", this.lst_M_TPP_ChunkMask.ToArray()),
                strShadowM = string.Join(",", this.lst_M_TPP_CastShadows.ToArray()),
                strIsHairM = string.Join(",", this.lst_M_TPP_IsHair.ToArray()),
                strRigM = string.Join(",", this.lst_M_TPP_RigPath.ToArray()),
                strAnimM = string.Join(",", this.lst_M_TPP_AnimPath.ToArray());

            strSaveItemM = strSaveItemM
                           + "[M][TPP][MESH]" + strMeshM + "[/MESH][APP]" + strAppM + "[/APP][CHNK]" + strChunkM + "[/CHNK][SHDW]" + strShadowM +
                           "[/SHDW][ISHR]" + strIsHairM + "[/ISHR][RIG]" + strRigM + "[/RIG][ANIM]" + strAnimM + "[/ANIM][TAGS]" + this.visualTags_M
                           + "[/TAGS][/TPP]";
        }
        else
        {
            strSaveItemM = "[M]";
        }

        // As for the female side, setting both the first-person and hidden flags writes no [FPP]
        // section.
        if (create_TPP_M && create_FPP_M && !create_FPP_Hidden_M)
        {
            string
                strMeshM = string.Join(",", this.lst_M_FPP_MeshPath.ToArray()),
                strAppM = string.Join(",", this.lst_M_FPP_AppName.ToArray()),
                strChunkM = string.Join(",", this.lst_M_FPP_ChunkMask.ToArray()),
                strShadowM = string.Join(",", this.lst_M_FPP_CastShadows.ToArray());

            strSaveItemM = strSaveItemM
                           + "[FPP][MESH]" + strMeshM + "[/MESH][APP]" + strAppM + "[/APP][CHNK]" + strChunkM + "[/CHNK][SHDW]" + strShadowM + "[/SHDW][/FPP]";
        }
        else if (create_TPP_M && !create_FPP_M && create_FPP_Hidden_M)
        {
            strSaveItemM = strSaveItemM + "[FPP]Hidden[/FPP]";
        }


        if (create_TPP_M && create_Partial_M)
        {
            string
                strMeshM = string.Join(",", this.lst_M_Partial_MeshPath.ToArray()),
                strAppM = string.Join(",", this.lst_M_Partial_AppName.ToArray()),
                strChunkM = string.Join(",", this.lst_M_Partial_ChunkMask.ToArray()),
                strShadowM = string.Join(",", this.lst_M_Partial_CastShadows.ToArray());

            strSaveItemM = strSaveItemM
                           + "[TPRT][MESH]" + strMeshM + "[/MESH][APP]" + strAppM + "[/APP][CHNK]" + strChunkM + "[/CHNK][SHDW]" + strShadowM + "[/SHDW][/TPRT]";
        }

        if (create_TPP_M && create_FPP_M && create_Partial_M)
        {
            string
                strMeshM = string.Join(",", this.lst_M_PartialFPP_MeshPath.ToArray()),
                strAppM = string.Join(",", this.lst_M_PartialFPP_AppName.ToArray()),
                strChunkM = string.Join(",", this.lst_M_PartialFPP_ChunkMask.ToArray()),
                strShadowM = string.Join(",", this.lst_M_PartialFPP_CastShadows.ToArray());

            strSaveItemM = strSaveItemM
                           + "[FPRT][MESH]" + strMeshM + "[/MESH][APP]" + strAppM + "[/APP][CHNK]" + strChunkM + "[/CHNK][SHDW]" + strShadowM + "[/SHDW][/FPRT]";
        }

        // Same 1–13 mapping as the female preset. Any other index writes an empty [HAIR] value.
        if (create_TPP_M && create_Hair_M)
        {
            string strHairM = "";
            if (boxHair_M.SelectedIndex == 1)
            {
                strHairM = "1";
            }
            else if (boxHair_M.SelectedIndex == 2)
            {
                strHairM = "2";
            }
            else if (boxHair_M.SelectedIndex == 3)
            {
                strHairM = "3";
            }
            else if (boxHair_M.SelectedIndex == 4)
            {
                strHairM = "4";
            }
            else if (boxHair_M.SelectedIndex == 5)
            {
                strHairM = "5";
            }
            else if (boxHair_M.SelectedIndex == 6)
            {
                strHairM = "6";
            }
            else if (boxHair_M.SelectedIndex == 7)
            {
                strHairM = "7";
            }
            else if (boxHair_M.SelectedIndex == 8)
            {
                strHairM = "8";
            }
            else if (boxHair_M.SelectedIndex == 9)
            {
                strHairM = "9";
            }
            else if (boxHair_M.SelectedIndex == 10)
            {
                strHairM = "10";
            }
            else if (boxHair_M.SelectedIndex == 11)
            {
                strHairM = "11";
            }
            else if (boxHair_M.SelectedIndex == 12)
            {
                strHairM = "12";
            }
            else if (boxHair_M.SelectedIndex == 13)
            {
                strHairM = "13";
            }

            strSaveItemM = strSaveItemM + "[HAIR]" + strHairM + "[/HAIR]";
        }
        else if (create_TPP_M && create_HairCustom_M)
        {
            string[] meshLocations_Hair_M = new string[]
            {
                this.txtMeshLoc_M_HairBuzz.Text,
                this.txtMeshLoc_M_HairShort.Text,
                this.txtMeshLoc_M_HairLong.Text,
                this.txtMeshLoc_M_HairDreads.Text
            };

            strSaveItemM = strSaveItemM + "[HAIR]" + string.Join(",", meshLocations_Hair_M) + "[/HAIR]";
        }

        if (create_TPP_M && add_Overrides_M)
        {
            string
                strEntM = string.Join(",", this.lst_M_Overrides_EntPath.ToArray()),
                strCompM = string.Join(",", this.lst_M_Overrides_ComponentName.ToArray()),
                strAppM = string.Join(",", this.lst_M_Overrides_AppName.ToArray()),
                strChunkM = string.Join(",", this.lst_M_Overrides_ChunkMask.ToArray());

            strSaveItemM = strSaveItemM
                           + "[OVER][ENT]" + strEntM + "[/ENT][COMP]" + strCompM + "[/COMP][APP]" + strAppM + "[/APP][CHNK]" + strChunkM + "[/CHNK][/OVER]";
        }

        // The male block is closed unconditionally, like the female one.
        strSaveItemM += "[/M]";

        #endregion

        // This header order is what LoadData and the generators read by tag, so tags can be added
        // but not renamed. An item record looks like
        // "[ITEM]id[/ITEM][NAME]…[/SLOT][F]…[/F][M]…[/M]".
        string strSaveItem = "[ITEM]" + strItemID +
                             "[/ITEM][NAME]" + strItemName +
                             "[/NAME][DESC]" + strItemDesc +
                             "[/DESC][TYPE]" + strItemType +
                             "[/TYPE][EQEX]" + strEquipType +
                             "[/EQEX][QUAL]" + strItemQuality +
                             "[/QUAL][VEND]" + strVendor +
                             "[/VEND][ICNC]" + strIconicItem +
                             "[/ICNC][SCLE]" + strScaleToPlayer +
                             "[/SCLE][ICON]" + strIconPath +
                             "[/ICON][SLOT]" + strIconSlot +
                             "[/SLOT]" + strSaveItemF + strSaveItemM;

        // saveItems stays index-aligned with the field lists, so edit mode replaces the record in
        // place instead of appending.
        if (editMode)
        {
            this.saveItems[this.listItems.SelectedIndex] = strSaveItem;
        }
        else
        {
            this.saveItems.Add(strSaveItem);
        }

        // From here on the local strings are reused only for the visible list row. The saved
        // record above already holds the real name, type code and vendor number, so these
        // reassignments do not change it.
        strItemName = ((ComboBoxItem)this.boxItemName.Items[0]).Content.ToString();

        // The row shows a readable slot label taken from boxItemSlot, not the stored item type.
        // Index 6 or any index outside 0–5, including -1, shows "Outfit".
        switch (boxItemSlot.SelectedIndex)
        {
            case 0:
                strItemType = "Head";
                break;

            case 1:
                strItemType = "Face";
                break;

            case 2:
                strItemType = "Inner Torso";
                break;

            case 3:
                strItemType = "Outer Torso";
                break;

            case 4:
                strItemType = "Legs";
                break;

            case 5:
                strItemType = "Feet";
                break;

            default:
                strItemType = "Outfit";
                break;
        }

        // The row shows vendorsName, while the record keeps the numeric vendorsNum.
        strVendor = this.vendorsName;

        // Each listItems row holds a one-element List<Item>, and RemoveData and edit mode rely on
        // rows staying in the same order as saveItems.
        var itemColumns = new List<Item> { new() {
            ItemNum = itemNum.ToString(),
            ItemID = strItemID,
            ItemName = strItemName,
            ItemType = strItemType,
            ItemQuality = strItemQuality,
            ItemVendor = strVendor
        } };

        if (editMode)
            this.listItems.Items[this.listItems.SelectedIndex] = itemColumns;
        else
            this.listItems.Items.Add(itemColumns);
    }

    /// <summary>
    /// Writes the whole project as text. The first line holds author, project, the version fixed at
    /// 3 and the path block. Each later line is one record from saveItems in list order.
    /// File.WriteAllText replaces any existing projectPath\fileNameProject.eia.
    /// </summary>
    private void SaveData()
    {
        // LoadData splits the file into lines and drops the first one, so the header must stay on
        // a single line. It is the only part joined without Environment.NewLine between its
        // pieces.
        string projectData =
            "[AUTH]" + txtAuthorID.Text +
            "[/AUTH][PROJ]" + this.txtProjectID.Text +
            //Version 2 update; added customized path values to save file
            "[/PROJ][VER]3[/VER][PATH]" +
                "[GENT]" + this.txtGroupENT.Text + "[/GENT]" +
                "[GAPP]" + this.txtGroupAPP.Text + "[/GAPP]" +
                "[IENT]" + this.txtItemENT.Text + "[/IENT]" +
                "[ICNS]" + this.txtIcons.Text + "[/ICNS]" +
                "[CSV]" + this.txtItemsCSV.Text + "[/CSV]" +
                "[LOC]" + this.txtLoc.Text + "[/LOC]" +
            "[/PATH]" + Environment.NewLine + string.Join(Environment.NewLine, saveItems.ToArray());

        File.WriteAllText($"{projectPath}\\{fileNameProject}.eia", projectData);

        this.infoMessage.Content = "Project saved!";
        ShowInfoMessage();
    }

    /// <summary>
    /// Reverses SaveData. Header values are read by locating each opening tag and its closing tag
    /// and taking the text between them. Every line is then loaded into saveItems, records older
    /// than version 3 get their visual tags rewritten, and the header line is dropped before
    /// FillItemLists runs.
    /// </summary>
    private void LoadData()
    {
        string strLoad = File.ReadAllText(this.projectFile);

        // The +6 skips the opening tag itself. If "[AUTH]" sits at index 0, the value starts at 6
        // and runs up to the index of "[/AUTH]".
        int startTag = strLoad.IndexOf("[AUTH]") + 6, endTag = strLoad.IndexOf("[/AUTH]"), length = endTag - startTag;
        this.txtAuthorID.Text = strLoad[startTag..(startTag + length)];

        startTag = strLoad.IndexOf("[PROJ]") + 6;
        endTag = strLoad.IndexOf("[/PROJ]");
        length = endTag - startTag;
        this.txtProjectID.Text = strLoad[startTag..(startTag + length)];

        //Determine the save file version; files without a version tag are version 2 if they hold paths, else version 1
        if (strLoad.Contains("[VER]"))
        {
            startTag = strLoad.IndexOf("[VER]") + 5;
            endTag = strLoad.IndexOf("[/VER]");
            length = endTag - startTag;
            // Only the first "[VER]" in the file is read. SaveData always writes it in the header,
            // ahead of any record.
            this.saveVersion = Convert.ToInt16(strLoad[startTag..(startTag + length)]);
        }
        else if (strLoad.Contains("[PATH]"))
        {
            this.saveVersion = 2;
        }
        else
        {
            this.saveVersion = 1;
        }

        //Load customized path values; for the initial save version, use the default paths
        if (strLoad.Contains("[PATH]"))
        {
            // The tags inside the path block are searched only within that block, so matching tag
            // text inside item records cannot be picked up. The +5 and +6 offsets are the lengths
            // of the five- and six-character opening tags.
            startTag = strLoad.IndexOf("[PATH]") + 6;
            endTag = strLoad.IndexOf("[/PATH]");
            length = endTag - startTag;
            var strPaths = strLoad[startTag..(startTag + length)];

            int start = strPaths.IndexOf("[LOC]") + 5;
            int end = strPaths.IndexOf("[/LOC]");
            int len = end - start;
            var strLoc = strPaths[start..(start + len)];
            this.txtLoc.Text = strLoc;

            start = strPaths.IndexOf("[GENT]") + 6;
            end = strPaths.IndexOf("[/GENT]");
            len = end - start;
            var strGENT = strPaths[start..(start + len)];
            this.txtGroupENT.Text = strGENT;

            start = strPaths.IndexOf("[GAPP]") + 6;
            end = strPaths.IndexOf("[/GAPP]");
            len = end - start;
            var strGAPP = strPaths[start..(start + len)];
            this.txtGroupAPP.Text = strGAPP;

            start = strPaths.IndexOf("[IENT]") + 6;
            end = strPaths.IndexOf("[/IENT]");
            len = end - start;
            var strIENT = strPaths[start..(start + len)];
            this.txtItemENT.Text = strIENT;

            start = strPaths.IndexOf("[ICNS]") + 6;
            end = strPaths.IndexOf("[/ICNS]");
            len = end - start;
            var strICNS = strPaths[start..(start + len)];
            this.txtIcons.Text = strICNS;

            start = strPaths.IndexOf("[CSV]") + 5;
            end = strPaths.IndexOf("[/CSV]");
            len = end - start;
            var strCSV = strPaths[start..(start + len)];
            this.txtItemsCSV.Text = strCSV;
        }
        else
        {
            // Files without a path block get these defaults. They keep the literal "[author]"
            // segment, and SetNamesAndPaths is called right after with them in the text boxes.
            this.txtLoc.Text = @"\base\[author]\en_us\";
            this.txtGroupENT.Text = @"\base\[author]\g_ent\";
            this.txtGroupAPP.Text = @"\base\[author]\g_ent\g_app\";
            this.txtItemENT.Text = @"\base\[author]\g_ent\g_app\ent\";
            this.txtIcons.Text = @"\base\[author]\icons\";
            this.txtItemsCSV.Text = @"\base\[author]\items\";
        }

        // Runs after every path box is filled, whichever branch filled it.
        SetNamesAndPaths();

        saveItems = File.ReadAllLines(this.projectFile).ToList();

        //For saves before version 3, reformat the visual tags
        if (this.saveVersion < 3)
        {
            //Loop through each item
            int j = 0;
            // Iterates over a copy because the loop assigns this.saveItems[j]. Assigning through
            // the List indexer while enumerating the same list would make the enumerator throw.
            foreach (string item in saveItems.ToList())
            {
                int start2 = 0, end2 = 0;

                // item2 always holds the latest rewritten text for this record, so the second
                // search runs on the string whose first tag block was already replaced.
                var item2 = item; //create mutable variable to reset after each loop

                // A record has at most a female and a male [TAGS] block, in that order. The number
                // of matches sets how many rewrites happen.
                var mc = Regex.Matches(item, @"\[TAGS]"); //create an iterable collection

                //Loop each visualtag occurrence for this item (first pass replaces the [TAGS]; second pass exists if there are two)
                foreach (var vtag in mc)
                {
                    if (item.Contains("[TAGS]"))
                    {
                        var oldSaveItems = this.saveItems[j];
                        // On the first pass the search starts at 10. Later passes start 10 past
                        // the previous start, which lands beyond the already-fixed "[TAGS]" so the
                        // next occurrence is found.
                        start2 = item2.IndexOf("[TAGS]", start2 + 10) + 6;
                        end2 = item2.IndexOf("[/TAGS]", end2 + 10);
                        var strTags = item2[start2..(start2 + (end2 - start2))];
                        // Only the text between the tags is swapped for FixVisualTags' result. The
                        // surrounding tags stay, and later indexes shift by the change in length.
                        this.saveItems[j] = oldSaveItems.Remove(start2, strTags.Length).Insert(start2, FixVisualTags(strTags));
                        item2 = this.saveItems[j];
                    }
                }

                j += 1;
            }
        }

        // The header is removed only after the migration, which needs the unshifted indexes.
        saveItems.RemoveAt(0);

        // Called once the list holds only item records.
        FillItemLists();
    }

    /// <summary>
    /// Deletes the selected item's files and the item itself, then autosaves if enabled. Every
    /// paths in deleteItems that exists is removed, and a missing file is skipped. The entity and
    /// icon folders are deleted only when they are empty and the configured path ends in an
    /// "[item]\" segment, so shared folders are left in place.
    /// </summary>
    private void RemoveData()
    {
        foreach (string f in deleteItems)
        {
            if (File.Exists(f)) File.Delete(f);
        }

        if (Directory.Exists(filePath + ent_Path))
        {
            if (Directory.GetFileSystemEntries(filePath + ent_Path).Length == 0 && this.path_ENT.EndsWith("[item]\\")) Directory.Delete(filePath + ent_Path);
        }

        if (Directory.Exists(filePath + icon_Path))
        {
            if (Directory.GetFileSystemEntries(filePath + icon_Path).Length == 0 && this.path_Icons.EndsWith("[item]\\")) Directory.Delete(filePath + icon_Path);
        }

        // Every parallel list drops the same index, which keeps them aligned with saveItems and
        // the rows.
        this.lstItemID.RemoveAt(this.listItems.SelectedIndex);
        this.lstItemName.RemoveAt(this.listItems.SelectedIndex);
        this.lstItemDesc.RemoveAt(this.listItems.SelectedIndex);
        this.lstIconPath.RemoveAt(this.listItems.SelectedIndex);
        this.lstIconSlot.RemoveAt(this.listItems.SelectedIndex);
        this.lstItemType.RemoveAt(this.listItems.SelectedIndex);
        this.lstItemQuality.RemoveAt(this.listItems.SelectedIndex);
        this.lstItemVendor.RemoveAt(this.listItems.SelectedIndex);
        this.lstScaleToPlayer.RemoveAt(this.listItems.SelectedIndex);
        this.lstIconicItem.RemoveAt(this.listItems.SelectedIndex);
        this.lstEquipmentType.RemoveAt(this.listItems.SelectedIndex);
        saveItems.RemoveAt(this.listItems.SelectedIndex);
        // The row is removed last. Every removal above reads listItems.SelectedIndex, and removing
        // the selected row changes that selection.
        this.listItems.Items.RemoveAt(this.listItems.SelectedIndex);

        // Autosave rewrites the .eia file from saveItems, which no longer holds the removed
        // record.
        if (this.checkAutosave.IsChecked == true) SaveData();

        this.infoMessage.Content = "Item removed.";
        ShowInfoMessage();
    }
}
