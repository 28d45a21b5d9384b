/*
 * Builds one appearance JSON document covering every saved item, writes it to disk and runs a wkit
 * convert command on it. On the first item the shared editFile field starts as the App template
 * _G_APP. For each later item, and for each extra variant (first-person, partial, hair styles,
 * hidden first-person), another App template is spliced in at the document's <NEW_APP> marker.
 * Markers such as <APP_ID_F>, <CHUNK>, <TAG_F> and <OVERRIDE_F> are then filled by plain string
 * replacement. Each entry of saveItems is read by slicing between bracket markers like [F] and
 * [/F], and lstItemID supplies the ID at the same index. The option flags steer every step and are
 * cleared once the command has run.
 */
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System;
using System.Media;
using System.Resources;
using System.Collections.Generic;
using System.IO.Compression;
using System.ComponentModel.Design;
using static System.Net.Mime.MediaTypeNames;
using static System.Resources.ResXFileRef;
using Microsoft.Win32;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Order matters throughout because String.Replace swaps every occurrence of a marker in
        /// the whole document. A marker has to be filled right after the text that introduces it is
        /// spliced in, or a later replacement meant for another block will fill it too. Whatever is
        /// still open after the loop is closed by the final passes. saveItems and lstItemID are
        /// used as parallel lists, so lstItemID needs at least as many entries as saveItems.
        /// </summary>
        private void CreateAPP()
        {
            // Running appearance ID counter shared by all items. Each spliced appearance block
            // takes two values, first for <APP_ID_F> and then for <APP_ID_M>. Example: a first
            // item with a base and an FPP block uses 0/1 and 2/3, so the second item's base starts
            // at 4/5.
            int appID = 0;
            // Per body, these tell whether the next hair entry or visual tag is the first one
            // written. That decides whether it fills the opening marker or is appended after a
            // comma.
            bool firstTag_F, firstTag_M;
            // True only while the first item is handled. It selects the full _G_APP template
            // instead of splicing _G_APP_NEW into the existing document.
            bool firstIteration = true;
            int count = saveItems.Count;

            // Override data for the female body, filled only when add_Overrides_F is set. The four
            // lists are parallel: the override pass indexes all of them by the position in the
            // entity list.
            List<string> workingList_Ent_F = new List<string>();
            List<string> workingList_Comp_F = new List<string>();
            List<string> workingList_App_F = new List<string>();
            List<string> workingList_Chnk_F = new List<string>();

            // Male counterparts of the lists above, read only by the male override pass.
            List<string> workingList_Ent_M = new List<string>();
            List<string> workingList_Comp_M = new List<string>();
            List<string> workingList_App_M = new List<string>();
            List<string> workingList_Chnk_M = new List<string>();

            // Entity path prepared for JSON: leading backslashes are trimmed and each remaining
            // backslash is doubled, so \mods\[item] becomes mods\\[item]. The [item] marker is
            // later swapped for each item's ID.
            string addPartial_ENT = path_ENT.TrimStart('\\').Replace(@"\", @"\\");
            for (int i = 0; i < count; i++)
            {
                // currentItem is a field, so ConfirmSuffix, FillVisualTags and every slice below
                // work on the same item string.
                currentItem = saveItems[i];

                // Both run for every item before any of its text is parsed.
                ConfirmSuffix();
                FillVisualTags();

                // Slices nested sections: the [F] body, then [OVER] inside it, then [ENT], [COMP],
                // [APP] and [CHNK] inside that, each split on commas into a list. The added
                // offsets 3, 6 and 5 skip the length of the opening marker. If a closing marker is
                // missing, IndexOf returns -1 and the range throws ArgumentOutOfRangeException. An
                // empty section yields a one-element list holding an empty string.
                if (add_Overrides_F)
                {
                    int overIndexF = currentItem.IndexOf("[F]") + 3;
                    int overEndF = currentItem.IndexOf("[/F]");
                    string overEntetiesF = currentItem[overIndexF..overEndF];

                    overIndexF = overEntetiesF.IndexOf("[OVER]") + 6;
                    overEndF = overEntetiesF.IndexOf("[/OVER]");
                    string overridesF = overEntetiesF[overIndexF..overEndF];

                    overIndexF = overridesF.IndexOf("[ENT]") + 5;
                    overEndF = overridesF.IndexOf("[/ENT]");
                    string entsF = overridesF[overIndexF..overEndF];
                    // Split keeps empty entries, so a trailing comma adds an empty string that
                    // still counts as an entity in the override pass.
                    workingList_Ent_F = entsF.Split(',').ToList();

                    overIndexF = overridesF.IndexOf("[COMP]") + 6;
                    overEndF = overridesF.IndexOf("[/COMP]");
                    string compsF = overridesF[overIndexF..overEndF];
                    workingList_Comp_F = compsF.Split(',').ToList();

                    overIndexF = overridesF.IndexOf("[APP]") + 5;
                    overEndF = overridesF.IndexOf("[/APP]");
                    string appsF = overridesF[overIndexF..overEndF];
                    workingList_App_F = appsF.Split(',').ToList();

                    overIndexF = overridesF.IndexOf("[CHNK]") + 6;
                    overEndF = overridesF.IndexOf("[/CHNK]");
                    string chnksF = overridesF[overIndexF..overEndF];
                    workingList_Chnk_F = chnksF.Split(',').ToList();
                }
                // Same slicing for the [M] section. The resulting lists replace the previous
                // item's male lists.
                if (add_Overrides_M)
                {
                    int overIndexM = currentItem.IndexOf("[M]") + 3;
                    int overEndM = currentItem.IndexOf("[/M]");
                    string overEntetiesM = currentItem[overIndexM..overEndM];

                    overIndexM = overEntetiesM.IndexOf("[OVER]") + 6;
                    overEndM = overEntetiesM.IndexOf("[/OVER]");
                    string overridesM = overEntetiesM[overIndexM..overEndM];

                    overIndexM = overridesM.IndexOf("[ENT]") + 5;
                    overEndM = overridesM.IndexOf("[/ENT]");
                    string entsM = overridesM[overIndexM..overEndM];
                    workingList_Ent_M = entsM.Split(',').ToList();

                    overIndexM = overridesM.IndexOf("[COMP]") + 6;
                    overEndM = overridesM.IndexOf("[/COMP]");
                    string compsM = overridesM[overIndexM..overEndM];
                    workingList_Comp_M = compsM.Split(',').ToList();

                    overIndexM = overridesM.IndexOf("[APP]") + 5;
                    overEndM = overridesM.IndexOf("[/APP]");
                    string appsM = overridesM[overIndexM..overEndM];
                    workingList_App_M = appsM.Split(',').ToList();

                    overIndexM = overridesM.IndexOf("[CHNK]") + 6;
                    overEndM = overridesM.IndexOf("[/CHNK]");
                    string chnksM = overridesM[overIndexM..overEndM];
                    workingList_Chnk_M = chnksM.Split(',').ToList();
                }

                // First item: the document itself starts as the full _G_APP template, so its ID
                // markers are filled directly in editFile rather than in a spliced block.
                if (firstIteration)
                {
                    // Templates are read from properties of the running App instance. The cast
                    // throws InvalidCastException if Application.Current is some other Application
                    // type.
                    editFile = ((App)System.Windows.Application.Current)._G_APP;

                    // Because appID starts at zero, the first item's base appearance always gets
                    // IDs 0 and 1.
                    editFile = editFile.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    editFile = editFile.Replace("<APP_ID_M>", appID.ToString());
                    appID++;

                    // MESH HAIR FEMALE
                    if (mesh_Hair_F)
                    {
                        List<string> workingList_Chunk_F = new List<string>();
                        List<string> workingList_IsHair_F = new List<string>();

                        // The [ISHR] flags and [CHNK] chunks for hair sit inside the [TPP] part of
                        // the [F] section. A missing [/F] has already thrown at this slice, and an
                        // empty [F] body skips the lookup.
                        int hairMeshIndexF = currentItem.IndexOf("[F]") + 3;
                        int hairMeshEndF = currentItem.IndexOf("[/F]");
                        string hairEntetiesF = currentItem[hairMeshIndexF..hairMeshEndF];
                        if (!string.IsNullOrEmpty(hairEntetiesF))
                        {
                            // Without a [TPP] part, both lists stay empty, Zip yields nothing and
                            // no hair entry is written for this body.
                            if (hairEntetiesF.Contains("[TPP]"))
                            {
                                hairMeshIndexF = hairEntetiesF.IndexOf("[TPP]") + 5;
                                hairMeshEndF = hairEntetiesF.IndexOf("[/TPP]");
                                string hairTPP_F = hairEntetiesF[hairMeshIndexF..hairMeshEndF];

                                hairMeshIndexF = hairTPP_F.IndexOf("[CHNK]") + 6;
                                hairMeshEndF = hairTPP_F.IndexOf("[/CHNK]");
                                string chunksF = hairTPP_F[hairMeshIndexF..hairMeshEndF];
                                workingList_Chunk_F = chunksF.Split(',').ToList();

                                hairMeshIndexF = hairTPP_F.IndexOf("[ISHR]") + 6;
                                hairMeshEndF = hairTPP_F.IndexOf("[/ISHR]");
                                string ishairF = hairTPP_F[hairMeshIndexF..hairMeshEndF];
                                workingList_IsHair_F = ishairF.Split(',').ToList();
                            }
                        }

                        firstTag_F = true;
                        int hairsVal_F = 0;
                        // Zip pairs flags with chunks by position and stops at the shorter list.
                        // Only entries flagged "1" are written. hairsVal_F counts the written
                        // ones, so mesh names stay consecutive when flags skip chunks. Example:
                        // ISHR 1,0,1 with CHNK 3,4,5 writes chunk 3 as hair_01 with no suffix,
                        // then chunk 5 as hair_02 with suffix _02.
                        foreach (var (checkIs_F, chunk_F) in workingList_IsHair_F.Zip(workingList_Chunk_F))
                        {
                            if (checkIs_F == "1")
                            {
                                // The first hair fills the <OVERRIDE_F> opening marker. Each later
                                // hair replaces <NEW_OVERRIDE_F> with a comma plus a fresh
                                // override template. The replacements that follow then fill
                                // whatever <CHUNK>, <MESH_NAME>, <SUFFIX> and <VALUE_F> markers
                                // that text brought in.
                                if (!firstTag_F)
                                    editFile = editFile.Replace("<NEW_OVERRIDE_F>", "," + ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_F);
                                else
                                    editFile = editFile.Replace("<OVERRIDE_F>", ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_F);

                                // Replace acts on the whole document, so every <CHUNK> still
                                // present takes this chunk. That is why each entry's markers are
                                // filled before the next entry is inserted.
                                editFile = editFile.Replace("<CHUNK>", chunk_F);
                                // ToString("00") pads to two digits: the first written hair is
                                // hair_01 and the tenth is hair_10.
                                editFile = editFile.Replace("<MESH_NAME>", "hair_" + (hairsVal_F + 1).ToString("00"));

                                // The first hair keeps an empty suffix. Later ones get _02, _03
                                // and so on, and also fill <VALUE_F> with the _G_APP_VALUE_F text.
                                if (firstTag_F)
                                    editFile = editFile.Replace("<SUFFIX>", "");
                                else
                                {
                                    editFile = editFile.Replace("<VALUE_F>", ((App)System.Windows.Application.Current)._G_APP_VALUE_F);
                                    editFile = editFile.Replace("<SUFFIX>", "_" + (hairsVal_F + 1).ToString("00"));
                                }

                                firstTag_F = false;
                                hairsVal_F++;
                            }
                        }

                        // After the loop, any remaining <APP_NAME> becomes default. With overrides
                        // off, the still-open <NEW_OVERRIDE_F> is closed here with an indented
                        // bracket. With overrides on it stays open so the override pass can append
                        // to it.
                        editFile = editFile.Replace("<APP_NAME>", "default");
                        if (!add_Overrides_F)
                        {
                            editFile = editFile.Replace("<NEW_OVERRIDE_F>", "\r\n            ],");
                        }
                        // Leftover <VALUE_F> is emptied; when only one hair was written, this
                        // marker was never filled.
                        editFile = editFile.Replace("<VALUE_F>", "");
                    }
                    // MESH HAIR MALE
                    if (mesh_Hair_M)
                    {
                        // Male hair handling mirrors the female block, reading [TPP] from the [M]
                        // section and filling the _M markers.
                        List<string> workingList_Chunk_M = new List<string>();
                        List<string> workingList_IsHair_M = new List<string>();

                        int hairMeshIndexM = currentItem.IndexOf("[M]") + 3;
                        int hairMeshEndM = currentItem.IndexOf("[/M]");
                        string hairEntetiesM = currentItem[hairMeshIndexM..hairMeshEndM];
                        if (!string.IsNullOrEmpty(hairEntetiesM))
                        {
                            if (hairEntetiesM.Contains("[TPP]"))
                            {
                                hairMeshIndexM = hairEntetiesM.IndexOf("[TPP]") + 5;
                                hairMeshEndM = hairEntetiesM.IndexOf("[/TPP]");
                                string hairTPP_M = hairEntetiesM[hairMeshIndexM..hairMeshEndM];

                                hairMeshIndexM = hairTPP_M.IndexOf("[CHNK]") + 6;
                                hairMeshEndM = hairTPP_M.IndexOf("[/CHNK]");
                                string chunksM = hairTPP_M[hairMeshIndexM..hairMeshEndM];
                                workingList_Chunk_M = chunksM.Split(',').ToList();

                                hairMeshIndexM = hairTPP_M.IndexOf("[ISHR]") + 6;
                                hairMeshEndM = hairTPP_M.IndexOf("[/ISHR]");
                                string ishairM = hairTPP_M[hairMeshIndexM..hairMeshEndM];
                                workingList_IsHair_M = ishairM.Split(',').ToList();
                            }
                        }

                        // Reset separately from the female flag, so the male list opens with
                        // <OVERRIDE_M> no matter how many female hairs were written.
                        firstTag_M = true;
                        int hairsVal_M = 0;
                        foreach (var (checkIs_M, chunk_M) in workingList_IsHair_M.Zip(workingList_Chunk_M))
                        {
                            if (checkIs_M == "1")
                            {
                                if (!firstTag_M)
                                    editFile = editFile.Replace("<NEW_OVERRIDE_M>", "," + ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_M);
                                else
                                    editFile = editFile.Replace("<OVERRIDE_M>", ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_M);

                                editFile = editFile.Replace("<CHUNK>", chunk_M);
                                editFile = editFile.Replace("<MESH_NAME>", "hair_" + (hairsVal_M + 1).ToString("00"));

                                if (firstTag_M)
                                    editFile = editFile.Replace("<SUFFIX>", "");
                                else
                                {
                                    editFile = editFile.Replace("<VALUE_M>", ((App)System.Windows.Application.Current)._G_APP_VALUE_M);
                                    editFile = editFile.Replace("<SUFFIX>", "_" + (hairsVal_M + 1).ToString("00"));
                                }

                                firstTag_M = false;
                                hairsVal_M++;
                            }
                        }

                        editFile = editFile.Replace("<APP_NAME>", "default");
                        if (!add_Overrides_M)
                        {
                            editFile = editFile.Replace("<NEW_OVERRIDE_M>", "\r\n            ],");
                        }
                        editFile = editFile.Replace("<VALUE_M>", "");
                    }
                }
                else
                {
                    // Later items: _G_APP_NEW is spliced in with an empty suffix and the next two
                    // IDs. Example: after a first item that used IDs 0 to 3, this block gets 4 and
                    // 5.
                    string newApp = ((App)System.Windows.Application.Current)._G_APP_NEW;
                    newApp = newApp.Replace("<SUFFIX>", "");
                    newApp = newApp.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    newApp = newApp.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    // Replace swaps every <NEW_APP> in the document. The chain continues only if
                    // the spliced block carries a fresh <NEW_APP>, and whichever one remains after
                    // the loop is closed with a brace.
                    editFile = editFile.Replace("<NEW_APP>", newApp);

                    // Hair entries for later items repeat the first-item logic, now filling the
                    // markers of the block that was just spliced in.
                    if (mesh_Hair_F)
                    {
                        List<string> workingList_Chunk_F = new List<string>();
                        List<string> workingList_IsHair_F = new List<string>();

                        int hairMeshIndexF = currentItem.IndexOf("[F]") + 3;
                        int hairMeshEndF = currentItem.IndexOf("[/F]");
                        string hairEntetiesF = currentItem[hairMeshIndexF..hairMeshEndF];
                        if (!string.IsNullOrEmpty(hairEntetiesF))
                        {
                            if (hairEntetiesF.Contains("[TPP]"))
                            {
                                hairMeshIndexF = hairEntetiesF.IndexOf("[TPP]") + 5;
                                hairMeshEndF = hairEntetiesF.IndexOf("[/TPP]");
                                string hairTPP_F = hairEntetiesF[hairMeshIndexF..hairMeshEndF];

                                hairMeshIndexF = hairTPP_F.IndexOf("[CHNK]") + 6;
                                hairMeshEndF = hairTPP_F.IndexOf("[/CHNK]");
                                string chunksF = hairTPP_F[hairMeshIndexF..hairMeshEndF];
                                workingList_Chunk_F = chunksF.Split(',').ToList();

                                hairMeshIndexF = hairTPP_F.IndexOf("[ISHR]") + 6;
                                hairMeshEndF = hairTPP_F.IndexOf("[/ISHR]");
                                string ishairF = hairTPP_F[hairMeshIndexF..hairMeshEndF];
                                workingList_IsHair_F = ishairF.Split(',').ToList();
                            }
                        }

                        firstTag_F = true;
                        int hairsVal_F = 0;
                        foreach (var (checkIs_F, chunk_F) in workingList_IsHair_F.Zip(workingList_Chunk_F))
                        {
                            if (checkIs_F == "1")
                            {
                                if (!firstTag_F)
                                    editFile = editFile.Replace("<NEW_OVERRIDE_F>", "," + ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_F);
                                else
                                    editFile = editFile.Replace("<OVERRIDE_F>", ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_F);

                                editFile = editFile.Replace("<CHUNK>", chunk_F);
                                editFile = editFile.Replace("<MESH_NAME>", "hair_" + (hairsVal_F + 1).ToString("00"));

                                if (firstTag_F)
                                    editFile = editFile.Replace("<SUFFIX>", "");
                                else
                                {
                                    editFile = editFile.Replace("<VALUE_F>", ((App)System.Windows.Application.Current)._G_APP_VALUE_F);
                                    editFile = editFile.Replace("<SUFFIX>", "_" + (hairsVal_F + 1).ToString("00"));
                                }

                                firstTag_F = false;
                                hairsVal_F++;
                            }
                        }

                        editFile = editFile.Replace("<APP_NAME>", "default");
                        if (!add_Overrides_F)
                        {
                            editFile = editFile.Replace("<NEW_OVERRIDE_F>", "\r\n            ],");
                        }
                        editFile = editFile.Replace("<VALUE_F>", "");
                    }
                    // Male counterpart of the block above, acting on the _M markers of the newly
                    // spliced block.
                    if (mesh_Hair_M)
                    {
                        List<string> workingList_Chunk_M = new List<string>();
                        List<string> workingList_IsHair_M = new List<string>();

                        int hairMeshIndexM = currentItem.IndexOf("[M]") + 3;
                        int hairMeshEndM = currentItem.IndexOf("[/M]");
                        string hairEntetiesM = currentItem[hairMeshIndexM..hairMeshEndM];
                        if (!string.IsNullOrEmpty(hairEntetiesM))
                        {
                            if (hairEntetiesM.Contains("[TPP]"))
                            {
                                hairMeshIndexM = hairEntetiesM.IndexOf("[TPP]") + 5;
                                hairMeshEndM = hairEntetiesM.IndexOf("[/TPP]");
                                string hairTPP_M = hairEntetiesM[hairMeshIndexM..hairMeshEndM];

                                hairMeshIndexM = hairTPP_M.IndexOf("[CHNK]") + 6;
                                hairMeshEndM = hairTPP_M.IndexOf("[/CHNK]");
                                string chunksM = hairTPP_M[hairMeshIndexM..hairMeshEndM];
                                workingList_Chunk_M = chunksM.Split(',').ToList();

                                hairMeshIndexM = hairTPP_M.IndexOf("[ISHR]") + 6;
                                hairMeshEndM = hairTPP_M.IndexOf("[/ISHR]");
                                string ishairM = hairTPP_M[hairMeshIndexM..hairMeshEndM];
                                workingList_IsHair_M = ishairM.Split(',').ToList();
                            }
                        }

                        firstTag_M = true;
                        int hairsVal_M = 0;
                        foreach (var (checkIs_M, chunk_M) in workingList_IsHair_M.Zip(workingList_Chunk_M))
                        {
                            if (checkIs_M == "1")
                            {
                                if (!firstTag_M)
                                    editFile = editFile.Replace("<NEW_OVERRIDE_M>", "," + ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_M);
                                else
                                    editFile = editFile.Replace("<OVERRIDE_M>", ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_M);

                                editFile = editFile.Replace("<CHUNK>", chunk_M);
                                editFile = editFile.Replace("<MESH_NAME>", "hair_" + (hairsVal_M + 1).ToString("00"));

                                if (firstTag_M)
                                    editFile = editFile.Replace("<SUFFIX>", "");
                                else
                                {
                                    editFile = editFile.Replace("<VALUE_M>", ((App)System.Windows.Application.Current)._G_APP_VALUE_M);
                                    editFile = editFile.Replace("<SUFFIX>", "_" + (hairsVal_M + 1).ToString("00"));
                                }

                                firstTag_M = false;
                                hairsVal_M++;
                            }
                        }

                        editFile = editFile.Replace("<APP_NAME>", "default");
                        if (!add_Overrides_M)
                        {
                            editFile = editFile.Replace("<NEW_OVERRIDE_M>", "\r\n            ],");
                        }
                        editFile = editFile.Replace("<VALUE_M>", "");
                    }
                }
                // First-person block for this item. If either FPP flag is set, _G_APP_NEW is used;
                // if only a hidden flag is set, _G_APP_NEW_HIDDEN is used. Either way the block
                // gets the _fpp suffix and the next two IDs.
                if (create_FPP_F || create_FPP_M || create_FPP_Hidden_F || create_FPP_Hidden_M)
                {
                    string new_APP;
                    if (create_FPP_F || create_FPP_M)
                        new_APP = ((App)System.Windows.Application.Current)._G_APP_NEW;
                    else
                        new_APP = ((App)System.Windows.Application.Current)._G_APP_NEW_HIDDEN;
                    new_APP = new_APP.Replace("<SUFFIX>", "_fpp");
                    new_APP = new_APP.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    editFile = editFile.Replace("<NEW_APP>", new_APP);
                }
                // Partial block with suffix _partial. It is spliced after any FPP block, so it
                // takes the following IDs.
                if (create_Partial_F || create_Partial_M)
                {
                    string new_APP = ((App)System.Windows.Application.Current)._G_APP_NEW;
                    new_APP = new_APP.Replace("<SUFFIX>", "_partial");
                    new_APP = new_APP.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    editFile = editFile.Replace("<NEW_APP>", new_APP);
                }
                // When a partial flag and a visible FPP flag are both on, a third block
                // _fpp_partial follows. Hidden FPP flags do not count here. Example for a first
                // item with both on: base 0/1, _fpp 2/3, _partial 4/5, _fpp_partial 6/7.
                if ((create_Partial_F || create_Partial_M) && (create_FPP_F || create_FPP_M))
                {
                    string new_APP = ((App)System.Windows.Application.Current)._G_APP_NEW;
                    new_APP = new_APP.Replace("<SUFFIX>", "_fpp_partial");
                    new_APP = new_APP.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    editFile = editFile.Replace("<NEW_APP>", new_APP);
                }

                // Hair style variants: four _G_APP_NEW_HAIR blocks for buzz, short, long and
                // dreads are built apart from the document. Each next block replaces <NEW_APP> in
                // the text built so far, and the whole chain is spliced into the document at the
                // end. The chain uses eight IDs in order, buzz first.
                if (create_Hair_F || create_Hair_M)
                {
                    string new_APP = ((App)System.Windows.Application.Current)._G_APP_NEW_HAIR;
                    // <HAIR_SUFFIX> and <HAIR> take the style name. <SUFFIX> is cleared now,
                    // before any hair entries are written into this text.
                    new_APP = new_APP.Replace("<HAIR_SUFFIX>", "_buzz");
                    new_APP = new_APP.Replace("<HAIR>", "buzz");
                    new_APP = new_APP.Replace("<SUFFIX>", "");
                    new_APP = new_APP.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<APP_ID_M>", appID.ToString());
                    appID++;

                    string new_APP2 = ((App)System.Windows.Application.Current)._G_APP_NEW_HAIR;
                    new_APP2 = new_APP2.Replace("<HAIR_SUFFIX>", "_short");
                    new_APP2 = new_APP2.Replace("<HAIR>", "short");
                    new_APP2 = new_APP2.Replace("<SUFFIX>", "");
                    new_APP2 = new_APP2.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP2 = new_APP2.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    // Nesting places short after buzz; long and dreads follow the same way,
                    // provided each template text carries its own <NEW_APP>.
                    new_APP = new_APP.Replace("<NEW_APP>", new_APP2);

                    new_APP2 = ((App)System.Windows.Application.Current)._G_APP_NEW_HAIR;
                    new_APP2 = new_APP2.Replace("<HAIR_SUFFIX>", "_long");
                    new_APP2 = new_APP2.Replace("<HAIR>", "long");
                    new_APP2 = new_APP2.Replace("<SUFFIX>", "");
                    new_APP2 = new_APP2.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP2 = new_APP2.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<NEW_APP>", new_APP2);

                    new_APP2 = ((App)System.Windows.Application.Current)._G_APP_NEW_HAIR;
                    new_APP2 = new_APP2.Replace("<HAIR_SUFFIX>", "_dreads");
                    new_APP2 = new_APP2.Replace("<HAIR>", "dreads");
                    new_APP2 = new_APP2.Replace("<SUFFIX>", "");
                    new_APP2 = new_APP2.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP2 = new_APP2.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<NEW_APP>", new_APP2);

                    // MESH HAIR FEMALE
                    if (mesh_Hair_F)
                    {
                        // Hair entries for the style variants are written into new_APP rather than
                        // editFile, so they land inside the variant chain before it is spliced in.
                        List<string> workingList_Chunk_F = new List<string>();
                        List<string> workingList_IsHair_F = new List<string>();

                        int hairMeshIndexF = currentItem.IndexOf("[F]") + 3;
                        int hairMeshEndF = currentItem.IndexOf("[/F]");
                        string hairEntetiesF = currentItem[hairMeshIndexF..hairMeshEndF];
                        if (!string.IsNullOrEmpty(hairEntetiesF))
                        {
                            if (hairEntetiesF.Contains("[TPP]"))
                            {
                                hairMeshIndexF = hairEntetiesF.IndexOf("[TPP]") + 5;
                                hairMeshEndF = hairEntetiesF.IndexOf("[/TPP]");
                                string hairTPP_F = hairEntetiesF[hairMeshIndexF..hairMeshEndF];

                                hairMeshIndexF = hairTPP_F.IndexOf("[CHNK]") + 6;
                                hairMeshEndF = hairTPP_F.IndexOf("[/CHNK]");
                                string chunksF = hairTPP_F[hairMeshIndexF..hairMeshEndF];
                                workingList_Chunk_F = chunksF.Split(',').ToList();

                                hairMeshIndexF = hairTPP_F.IndexOf("[ISHR]") + 6;
                                hairMeshEndF = hairTPP_F.IndexOf("[/ISHR]");
                                string ishairF = hairTPP_F[hairMeshIndexF..hairMeshEndF];
                                workingList_IsHair_F = ishairF.Split(',').ToList();
                            }
                        }

                        firstTag_F = true;
                        int hairsVal_F = 0;
                        foreach (var (checkIs_F, chunk_F) in workingList_IsHair_F.Zip(workingList_Chunk_F))
                        {
                            if (checkIs_F == "1")
                            {
                                // Unlike the base appearance, every hair here, the first included,
                                // is appended at <NEW_OVERRIDE_F> with a leading comma, and
                                // <OVERRIDE_F> is never filled in these blocks. Because Replace
                                // hits every match, one pass writes the same entry into each
                                // nested style block that still holds the marker.
                                new_APP = new_APP.Replace("<NEW_OVERRIDE_F>", "," + ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_F);

                                new_APP = new_APP.Replace("<CHUNK>", chunk_F);
                                new_APP = new_APP.Replace("<MESH_NAME>", "hair_" + (hairsVal_F + 1).ToString("00"));

                                if (firstTag_F)
                                    new_APP = new_APP.Replace("<SUFFIX>", "");
                                else
                                {
                                    new_APP = new_APP.Replace("<VALUE_F>", ((App)System.Windows.Application.Current)._G_APP_VALUE_F);
                                    new_APP = new_APP.Replace("<SUFFIX>", "_" + (hairsVal_F + 1).ToString("00"));
                                }

                                firstTag_F = false;
                                hairsVal_F++;
                            }
                        }

                        new_APP = new_APP.Replace("<APP_NAME>", "default");
                        // Leftover <VALUE_F> markers in the chain are emptied, the same way as in
                        // the base blocks.
                        new_APP = new_APP.Replace("<VALUE_F>", "");
                    }
                    // MESH HAIR MALE
                    if (mesh_Hair_M)
                    {
                        // Male counterpart, writing into the same variant chain with the _M
                        // markers.
                        List<string> workingList_Chunk_M = new List<string>();
                        List<string> workingList_IsHair_M = new List<string>();

                        int hairMeshIndexM = currentItem.IndexOf("[M]") + 3;
                        int hairMeshEndM = currentItem.IndexOf("[/M]");
                        string hairEntetiesM = currentItem[hairMeshIndexM..hairMeshEndM];
                        if (!string.IsNullOrEmpty(hairEntetiesM))
                        {
                            if (hairEntetiesM.Contains("[TPP]"))
                            {
                                hairMeshIndexM = hairEntetiesM.IndexOf("[TPP]") + 5;
                                hairMeshEndM = hairEntetiesM.IndexOf("[/TPP]");
                                string hairTPP_M = hairEntetiesM[hairMeshIndexM..hairMeshEndM];

                                hairMeshIndexM = hairTPP_M.IndexOf("[CHNK]") + 6;
                                hairMeshEndM = hairTPP_M.IndexOf("[/CHNK]");
                                string chunksM = hairTPP_M[hairMeshIndexM..hairMeshEndM];
                                workingList_Chunk_M = chunksM.Split(',').ToList();

                                hairMeshIndexM = hairTPP_M.IndexOf("[ISHR]") + 6;
                                hairMeshEndM = hairTPP_M.IndexOf("[/ISHR]");
                                string ishairM = hairTPP_M[hairMeshIndexM..hairMeshEndM];
                                workingList_IsHair_M = ishairM.Split(',').ToList();
                            }
                        }

                        firstTag_M = true;
                        int hairsVal_M = 0;
                        foreach (var (checkIs_M, chunk_M) in workingList_IsHair_M.Zip(workingList_Chunk_M))
                        {
                            if (checkIs_M == "1")
                            {
                                new_APP = new_APP.Replace("<NEW_OVERRIDE_M>", "," + ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_M);

                                new_APP = new_APP.Replace("<CHUNK>", chunk_M);
                                new_APP = new_APP.Replace("<MESH_NAME>", "hair_" + (hairsVal_M + 1).ToString("00"));

                                if (firstTag_M)
                                    new_APP = new_APP.Replace("<SUFFIX>", "");
                                else
                                {
                                    new_APP = new_APP.Replace("<VALUE_M>", ((App)System.Windows.Application.Current)._G_APP_VALUE_M);
                                    new_APP = new_APP.Replace("<SUFFIX>", "_" + (hairsVal_M + 1).ToString("00"));
                                }

                                firstTag_M = false;
                                hairsVal_M++;
                            }
                        }

                        new_APP = new_APP.Replace("<APP_NAME>", "default");
                        new_APP = new_APP.Replace("<VALUE_M>", "");
                    }
                    // With overrides off, leftover <NEW_OVERRIDE_F> and <NEW_OVERRIDE_M> markers
                    // in the style chain are removed outright rather than closed with a bracket.
                    // With overrides on they stay, so the override pass reaches these blocks as
                    // well.
                    if (!add_Overrides_F)
                    {
                        new_APP = new_APP.Replace("<NEW_OVERRIDE_F>", @"");
                    }
                    if (!add_Overrides_M)
                    {
                        new_APP = new_APP.Replace("<NEW_OVERRIDE_M>", @"");
                    }

                    editFile = editFile.Replace("<NEW_APP>", new_APP);
                }

                // Hidden first-person style variants, built only when a hidden FPP flag and a hair
                // flag are both set. Four _G_APP_NEW_HIDDEN blocks with suffixes from _buzz_fpp to
                // _dreads_fpp are nested like the style chain and take the next eight IDs.
                if ((create_FPP_Hidden_F || create_FPP_Hidden_M) && (create_Hair_F || create_Hair_M))
                {
                    string new_APP = ((App)System.Windows.Application.Current)._G_APP_NEW_HIDDEN;
                    new_APP = new_APP.Replace("<SUFFIX>", "_buzz_fpp");
                    new_APP = new_APP.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<APP_ID_M>", appID.ToString());
                    appID++;

                    string new_APP2 = ((App)System.Windows.Application.Current)._G_APP_NEW_HIDDEN;
                    new_APP2 = new_APP2.Replace("<SUFFIX>", "_short_fpp");
                    new_APP2 = new_APP2.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP2 = new_APP2.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<NEW_APP>", new_APP2);

                    new_APP2 = ((App)System.Windows.Application.Current)._G_APP_NEW_HIDDEN;
                    new_APP2 = new_APP2.Replace("<SUFFIX>", "_long_fpp");
                    new_APP2 = new_APP2.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP2 = new_APP2.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<NEW_APP>", new_APP2);

                    new_APP2 = ((App)System.Windows.Application.Current)._G_APP_NEW_HIDDEN;
                    new_APP2 = new_APP2.Replace("<SUFFIX>", "_dreads_fpp");
                    new_APP2 = new_APP2.Replace("<APP_ID_F>", appID.ToString());
                    appID++;
                    new_APP2 = new_APP2.Replace("<APP_ID_M>", appID.ToString());
                    appID++;
                    new_APP = new_APP.Replace("<NEW_APP>", new_APP2);

                    editFile = editFile.Replace("<NEW_APP>", new_APP);
                }

                // Reset so that the first checked visual tag of this item opens its list without a
                // separator.
                firstTag_F = true;
                firstTag_M = true;

                // visualTagIndex counts every checkbox, checked or not, so GetVisualTag receives
                // the box's position in the list. Example: with boxes 0 and 2 checked,
                // GetVisualTag(0) is written with every comma stripped from the _G_APP_TAG_F text,
                // then GetVisualTag(2) with that text unchanged.
                int visualTagIndex=0;
                foreach (CheckBox item in boxVisualTags_F.Items)
                {
                    if (item.IsChecked == true)
                    {
                        string tempTagF = ((App)System.Windows.Application.Current)._G_APP_TAG_F;
                        // Replace removes every comma in the template text, not only a leading
                        // one, and this is how the first tag goes in without a separator.
                        if (firstTag_F)
                            tempTagF = tempTagF.Replace(@",", @"");
                        tempTagF = tempTagF.Replace("<NEW_TAG>", GetVisualTag(visualTagIndex));

                        // Each tag fills the current <TAG_F>. The next checked box only lands if
                        // the inserted text carries another <TAG_F>.
                        editFile = editFile.Replace("<TAG_F>", tempTagF);
                        firstTag_F = false;
                    }
                    visualTagIndex++;
                }
                // Restarted for the male list so that indices again match box positions.
                visualTagIndex=0;
                foreach (CheckBox item in boxVisualTags_M.Items)
                {
                    if (item.IsChecked == true)
                    {
                        string tempTagM = ((App)System.Windows.Application.Current)._G_APP_TAG_M;
                        if (firstTag_M)
                            tempTagM = tempTagM.Replace(@",", @"");
                        tempTagM = tempTagM.Replace("<NEW_TAG>", GetVisualTag(visualTagIndex));

                        editFile = editFile.Replace("<TAG_M>", tempTagM);
                        firstTag_M = false;
                    }
                    visualTagIndex++;
                }

                // Closes the tag lists. With no tag checked, <TAG_F> becomes a bare ]. Otherwise
                // the bracket goes on a new, indented line.
                if (firstTag_F)
                    editFile = editFile.Replace("<TAG_F>", @"]");
                else
                    editFile = editFile.Replace("<TAG_F>", "\r\n              ]");
                if (firstTag_M)
                    editFile = editFile.Replace("<TAG_M>", @"]");
                else
                    editFile = editFile.Replace("<TAG_M>", "\r\n              ]");

                // Entity overrides: for each [ENT] entry, the entries at the same position in
                // [CHNK], [COMP] and [APP] fill a fresh _G_APP_OVERRIDE_F template. Those lists
                // must be at least as long as the entity list, or the indexing throws
                // ArgumentOutOfRangeException.
                if (add_Overrides_F)
                {
                    int count_over = 0;
                    bool isFirst = true;
                    foreach (string item in workingList_Ent_F)
                    {
                        string tempOverride = ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_F;
                        tempOverride = tempOverride.Replace("<CHUNK>", workingList_Chnk_F[count_over]);
                        tempOverride = tempOverride.Replace("<MESH_NAME>", workingList_Comp_F[count_over]);
                        tempOverride = tempOverride.Replace("<APP_NAME>", workingList_App_F[count_over]);
                        // The template's default entity path is matched as one literal and
                        // replaced with this entry's path, backslashes doubled for JSON. This
                        // happens in the fresh template, before it reaches the document, where
                        // <ENT_PATH>, <AUTHOR> and <ID> are filled one by one and the literal
                        // would no longer match.
                        tempOverride = tempOverride.Replace(@"<ENT_PATH><AUTHOR>_<ID>_f<SUFFIX>.ent", item.Replace(@"\", @"\\"));

                        // When hair meshes or hair styles are on, or after the first override, the
                        // entry is appended at every <NEW_OVERRIDE_F> with a leading comma. That
                        // includes hair style blocks still holding the marker. Otherwise the first
                        // override fills <OVERRIDE_F> and opens the list.
                        if (mesh_Hair_F || create_Hair_F || !isFirst)
                        {
                            editFile = editFile.Replace("<NEW_OVERRIDE_F>", "," + tempOverride);
                        }
                        else
                        {
                            editFile = editFile.Replace("<OVERRIDE_F>", tempOverride);
                        }
                        count_over++;
                        isFirst = false;
                    }
                    editFile = editFile.Replace("<NEW_OVERRIDE_F>\r\n            ],", "\r\n            ],"); // hair definitions close their own list
                    // Any <NEW_OVERRIDE_F> still open after the pass is closed with the indented
                    // bracket.
                    editFile = editFile.Replace("<NEW_OVERRIDE_F>", "\r\n            ],");
                }
                // Male override pass, same rules as the female one, using the _M lists and
                // markers.
                if (add_Overrides_M)
                {
                    int count_over = 0;
                    bool isFirst = true;
                    foreach (string item in workingList_Ent_M)
                    {
                        string tempOverride = ((App)System.Windows.Application.Current)._G_APP_OVERRIDE_M;
                        tempOverride = tempOverride.Replace("<CHUNK>", workingList_Chnk_M[count_over]);
                        tempOverride = tempOverride.Replace("<MESH_NAME>", workingList_Comp_M[count_over]);
                        tempOverride = tempOverride.Replace("<APP_NAME>", workingList_App_M[count_over]);
                        tempOverride = tempOverride.Replace(@"<ENT_PATH><AUTHOR>_<ID>_m<SUFFIX>.ent", item.Replace(@"\", @"\\"));

                        if (mesh_Hair_M || create_Hair_M || !isFirst)
                        {
                            editFile = editFile.Replace("<NEW_OVERRIDE_M>", "," + tempOverride);
                        }
                        else
                        {
                            editFile = editFile.Replace("<OVERRIDE_M>", tempOverride);
                        }
                        count_over++;
                        isFirst = false;
                    }
                    editFile = editFile.Replace("<NEW_OVERRIDE_M>\r\n            ],", "\r\n            ],"); // hair definitions close their own list
                    editFile = editFile.Replace("<NEW_OVERRIDE_M>", "\r\n            ],");
                }

                // ADD THE ITEM ID TAG
                editFile = editFile.Replace("<ENT_PATH>", addPartial_ENT.Replace("[item]", lstItemID[i]));
                // <ID> is filled per item, so it reaches this item's blocks and any <ID> markers
                // still left in earlier blocks. lstItemID must have an entry at index i or the
                // indexing throws.
                editFile = editFile.Replace("<ID>", lstItemID[i]);

                // An override list that nothing opened (no hair entries and no overrides) closes
                // as "],". Leftover value markers are cleared so the next item's replacements
                // cannot fill markers left from this one.
                editFile = editFile.Replace("<OVERRIDE_F>", @"],");
                editFile = editFile.Replace("<OVERRIDE_M>", @"],");
                editFile = editFile.Replace("<VALUE_F>", "");
                editFile = editFile.Replace("<VALUE_M>", "");
                // From here on, each item is spliced in with _G_APP_NEW instead of starting the
                // document.
                firstIteration = false;
            }

            // <AUTHOR> is filled once for the whole document from the author text box, after all
            // items are in.
            editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
            // The last open <NEW_APP> becomes a closing brace, ending the chain. If saveItems is
            // empty, the loop never runs and these replacements act on whatever editFile held
            // before the call.
            editFile = editFile.Replace("<NEW_APP>", @"}");

            // The path is built by plain concatenation, so filePath and path_G_APP must already
            // end in separators. WriteAllText overwrites any existing file of that name.
            File.WriteAllText(filePath + path_G_APP + fileNameProject + ".app.json", editFile);

            // cmdLine holds the wkit executable, then convert d, then the JSON path in quotes so
            // that spaces in the path stay one argument. It is set before RunCommandAndWait(true)
            // is called.
            cmdLine = wkit + @" convert d """ + filePath + path_G_APP + fileNameProject + ".app.json" + @"""";

            RunCommandAndWait(true);

            // After the command has run, the option flags for both bodies are cleared, so the next
            // build starts with these options off.
            create_TPP_F = false;
            create_FPP_F = false;
            create_FPP_Hidden_F = false;
            create_Partial_F = false;
            create_Hair_F = false;
            mesh_Hair_F = false;
            add_Overrides_F = false;

            create_TPP_M = false;
            create_FPP_M = false;
            create_FPP_Hidden_M = false;
            create_Partial_M = false;
            create_Hair_M = false;
            mesh_Hair_M = false;
            add_Overrides_M = false;
        }
    }
}
