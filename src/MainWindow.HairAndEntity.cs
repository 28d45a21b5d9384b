/*
 * Builds hair entity (.ent) files for an item. CreatePartialHair copies a bundled hair template
 * for each selected gender straight into the output folder. CreateCustomHair loads its mesh paths
 * into the shared lst_Create_* lists and calls EditItemENT, which fills the App's entity JSON
 * template into editFile. CreateCustomHair then renames the components, writes the JSON and runs
 * the wkit convert command. The methods share class fields: the lists, the counters meshCount,
 * entStartIndex, entityNum and meshNum, gender, and editFile, so counters must be reset and lists
 * filled before EditItemENT runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// For each gender that is enabled, copies the template whose number matches the combo box
        /// index to &lt;filePath&gt;&lt;ent_Path&gt;&lt;fileName&gt;_&lt;gender&gt;_hair.ent.
        /// </summary>
        private void CreatePartialHair()
        {
            // Outside edit mode the copy happens whenever create_Hair_F is set; in edit mode it
            // happens only when the selection differs from currentPartialHair_F.
            if (create_Hair_F && (!editMode || boxHair_F.SelectedIndex != currentPartialHair_F))
            {
                // The gender field feeds the output name and keeps its last value ("m" if both
                // genders ran) after this method returns.
                gender = "f";
                // Index 0 or any index above 13 matches no case, so no file is copied; index 3,
                // for example, copies hair_03_f.ent.
                switch (boxHair_F.SelectedIndex)
                {
                    case 1:
                        // The source path is relative to the working directory, and overwrite is
                        // true, so an existing output file is replaced.
                        File.Copy($@"Resources\Hair\hair_01_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 2:
                        File.Copy($@"Resources\Hair\hair_02_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 3:
                        File.Copy($@"Resources\Hair\hair_03_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 4:
                        File.Copy($@"Resources\Hair\hair_04_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 5:
                        File.Copy($@"Resources\Hair\hair_05_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 6:
                        File.Copy($@"Resources\Hair\hair_06_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 7:
                        File.Copy($@"Resources\Hair\hair_07_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 8:
                        File.Copy($@"Resources\Hair\hair_08_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 9:
                        File.Copy($@"Resources\Hair\hair_09_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 10:
                        File.Copy($@"Resources\Hair\hair_10_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 11:
                        File.Copy($@"Resources\Hair\hair_11_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 12:
                        File.Copy($@"Resources\Hair\hair_12_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 13:
                        File.Copy($@"Resources\Hair\hair_13_f.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                }
            }

            // Same rule for the male selection, compared against currentPartialHair_M.
            if (create_Hair_M && (!editMode || boxHair_M.SelectedIndex != currentPartialHair_M))
            {
                gender = "m";
                switch (boxHair_M.SelectedIndex)
                {
                    case 1:
                        File.Copy($@"Resources\Hair\hair_01_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 2:
                        File.Copy($@"Resources\Hair\hair_02_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 3:
                        File.Copy($@"Resources\Hair\hair_03_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 4:
                        File.Copy($@"Resources\Hair\hair_04_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 5:
                        File.Copy($@"Resources\Hair\hair_05_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 6:
                        File.Copy($@"Resources\Hair\hair_06_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 7:
                        File.Copy($@"Resources\Hair\hair_07_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 8:
                        File.Copy($@"Resources\Hair\hair_08_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 9:
                        File.Copy($@"Resources\Hair\hair_09_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 10:
                        File.Copy($@"Resources\Hair\hair_10_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 11:
                        File.Copy($@"Resources\Hair\hair_11_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 12:
                        File.Copy($@"Resources\Hair\hair_12_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                    case 13:
                        File.Copy($@"Resources\Hair\hair_13_m.ent", filePath + ent_Path + fileName + "_" + gender + "_hair.ent", true);
                        break;
                }
            }
        }
        /// <summary>
        /// Builds one hair entity from the given mesh paths, one component per path, and converts
        /// it from JSON with wkit.
        /// </summary>
        private void CreateCustomHair(string hairGender, string[] hairPaths)
        {
            string[] hairNames = { "buzz", "short", "long", "dreads" };
            // Resetting the counters makes EditItemENT start at the first mesh and number entities
            // and meshes from 1.
            meshCount = 0; entStartIndex = 0; entityNum = 1; meshNum = 1; gender = hairGender;

            // Clearing all four lists keeps earlier entries out of this entity and keeps their
            // lengths equal to meshCount, which bounds EditItemENT's loop.
            lst_Create_MeshPath.Clear();
            lst_Create_AppName.Clear();
            lst_Create_ChunkMask.Clear();
            lst_Create_CastShadows.Clear();
            foreach (string item in hairPaths)
            {
                lst_Create_MeshPath.Add(item);
                lst_Create_AppName.Add("default");
                // 18446744073709551615 is ulong.MaxValue, a mask with all 64 bits set.
                lst_Create_ChunkMask.Add("18446744073709551615");
                lst_Create_CastShadows.Add("1");
                meshCount++;
            }

            // If hairPaths is empty, EditItemENT does nothing and editFile keeps its previous
            // content, which is then written.
            EditItemENT();

            // EditItemENT names the components <AUTHOR>_<ID>_<GENDER>_<MESH_NUM>; the hair entity's are named by hair type
            for (int i = 0; i < hairNames.Length; i++)
            {
                // With fileName "x" and gender "m", "x_m_01" becomes "buzz" and "x_m_04" becomes
                // "dreads". A fifth mesh keeps its numbered name. The surrounding quotes limit the
                // match to whole names.
                editFile = editFile.Replace("\"" + fileName + "_" + gender + "_" + (i + 1).ToString("00") + "\"", "\"" + hairNames[i] + "\"");
            }

            // CreateDirectory does nothing if the folder exists. It must run before WriteAllText,
            // which fails on a missing folder.
            Directory.CreateDirectory(filePath + ent_Path);

            File.WriteAllText(filePath + ent_Path + fileName + "_" + gender + "_hair.ent.json", editFile);
            // The JSON path is quoted so that spaces in filePath survive on the command line.
            cmdLine = wkit + " convert d \"" + filePath + ent_Path + fileName + "_" + gender + "_hair.ent.json\"";

            RunCommandAndWait(true);
        }
        /// <summary>
        /// Fills the entity template into editFile, adding one component per mesh from
        /// entStartIndex up to meshCount.
        /// </summary>
        private void EditItemENT()
        {
            // With no mesh paths, editFile is left unchanged.
            if (lst_Create_MeshPath.Count > 0)
            {
                // hair stays "0" unless isTPP, so non-TPP meshes always take the author/ID naming
                // branch.
                var hair = "0";
                // Every component takes two consecutive handle numbers.
                var handle = 0;
                var item = 2;
                var random = new Random();
                // NextInt64's upper bound is exclusive, so nr always has 15 digits.
                var nr = random.NextInt64(100000000000000, 999999999999999);
                editFile = ((App)Application.Current)._ENT;
                editFile = editFile.Replace("<NUM_TYPE>", numType.ToString());
                // The root <NUM> gets the suffix "00", making a 17-digit value.
                editFile = editFile.Replace("<NUM>", nr.ToString() + "00");

                // Starting at entStartIndex lets a later call continue after the mesh where an
                // earlier call stopped.
                for (int i = entStartIndex; i < meshCount; i++)
                {
                    // Backslashes are doubled because the paths go inside JSON string literals.
                    string meshpath = lst_Create_MeshPath.ElementAt(i).Replace(@"\", @"\\");
                    string appname = lst_Create_AppName.ElementAt(i);
                    string chunkmask = lst_Create_ChunkMask.ElementAt(i);
                    string castshadows = lst_Create_CastShadows.ElementAt(i);
                    // When isTPP is set, lst_Create_IsHair needs an entry for every index below
                    // meshCount.
                    if (isTPP == true)
                        hair = lst_Create_IsHair.ElementAt(i);
                    nr = random.NextInt64(100000000000000, 999999999999999);
                    // Replace swaps every occurrence. A later component can only get its own
                    // values if the inserted _ENT_ID/_ENT_A/_ENT_B text brings new placeholders,
                    // so these inserts must come before the value replacements.
                    editFile = editFile.Replace("<CRUID>", ((App)Application.Current)._ENT_ID);
                    editFile = editFile.Replace("<COMP_A>", ((App)Application.Current)._ENT_A);
                    editFile = editFile.Replace("<COMP_B>", ((App)Application.Current)._ENT_B);
                    editFile = editFile.Replace("<ITEM_NUM>", item.ToString());
                    editFile = editFile.Replace("<NUM_TYPE>", numType.ToString());
                    // nr 123456789012345 with entityNum 3 gives "12345678901234503".
                    editFile = editFile.Replace("<NUM>", nr.ToString() + entityNum.ToString("00"));
                    editFile = editFile.Replace("<SHADOW>", castshadows);
                    editFile = editFile.Replace("<CHUNK>", chunkmask);
                    editFile = editFile.Replace("<MESH>", meshpath);
                    editFile = editFile.Replace("<APP>", appname);
                    // The first component uses handles 0 and 1, the second uses 2 and 3, and so
                    // on.
                    editFile = editFile.Replace("<HANDLE_1>", handle.ToString());
                    editFile = editFile.Replace("<HANDLE_REF_1>", handle.ToString());
                    handle += 1;
                    editFile = editFile.Replace("<HANDLE_2>", handle.ToString());
                    editFile = editFile.Replace("<HANDLE_REF_2>", handle.ToString());
                    handle += 1;
                    // FPP entities get the string "renderPlane"; otherwise the value is the number
                    // 0.
                    if (isFPP)
                        editFile = editFile.Replace("<RENDER>", "\"renderPlane\"");
                    else
                        editFile = editFile.Replace("<RENDER>", "0");
                    if (hair == "1")
                    {
                        // With currentHair 2, the component name becomes "hair_02". meshNum is not
                        // advanced for hair meshes.
                        editFile = editFile.Replace("<AUTHOR>_<ID>_<GENDER>_<MESH_NUM>", "hair_" + currentHair.ToString("00"));
                        string rigpath = lst_Create_RigPath.ElementAt(i).Replace(@"\", @"\\");
                        // A rig path of "0" means no rig/animation component is added for this
                        // mesh; otherwise lst_Create_RigPath and lst_Create_AnimPath need an entry
                        // at i.
                        if (rigpath != "0")
                        {
                            nr = random.NextInt64(100000000000000, 999999999999999);
                            string animpath = lst_Create_AnimPath.ElementAt(i).Replace(@"\", @"\\");
                            editFile = editFile.Replace("<CRUID>", ((App)Application.Current)._ENT_ID);
                            editFile = editFile.Replace("<COMP_A>", ((App)Application.Current)._ENT_A_ANIM);
                            editFile = editFile.Replace("<COMP_B>", ((App)Application.Current)._ENT_B_ANIM);
                            // The pre-increment gives the rig component the next item number. The
                            // increment at the end of the loop then moves past it, so a mesh at
                            // item 2 with a rig is followed by a mesh at item 4.
                            editFile = editFile.Replace("<ITEM_NUM>", (++item).ToString());
                            editFile = editFile.Replace("<NUM_TYPE>", numType.ToString());
                            editFile = editFile.Replace("<NUM>", nr.ToString() + entityNum.ToString("00"));
                            editFile = editFile.Replace("<RIG>", rigpath);
                            editFile = editFile.Replace("<RIG_NUM>", currentHair.ToString("00"));
                            editFile = editFile.Replace("<ANIMGRAPH>", animpath);
                            editFile = editFile.Replace("<HANDLE_1>", handle.ToString());
                            editFile = editFile.Replace("<HANDLE_REF_1>", handle.ToString());
                            handle += 1;
                            editFile = editFile.Replace("<HANDLE_2>", handle.ToString());
                            editFile = editFile.Replace("<HANDLE_REF_2>", handle.ToString());
                            handle += 1;
                        }
                        // When several hairs are built and this is not the last one, the loop
                        // stops after this hair mesh and records where the next call should start.
                        if (hairCount > 1 && currentHair < hairCount)
                        {
                            entStartIndex = i + 1;
                            // Setting i past meshCount ends the loop once the rest of this body
                            // has run, so entityNum and item still increase once.
                            i = meshCount + 1;
                        }
                    }
                    else
                    {
                        // Non-hair names are filled piece by piece from the author and item text
                        // boxes, gender and a two-digit mesh number starting at "01".
                        editFile = editFile.Replace("<AUTHOR>", txtAuthorID.Text);
                        editFile = editFile.Replace("<ID>", txtItemID.Text);
                        editFile = editFile.Replace("<GENDER>", gender);
                        editFile = editFile.Replace("<MESH_NUM>", meshNum.ToString("00"));
                        meshNum += 1;
                    }
                    entityNum += 1;
                    item += 1;
                }

                // After two components without rigs, handle is 4, so the end handles become 4 and
                // 5.
                editFile = editFile.Replace("<HANDLE_END_1>", handle.ToString());
                handle += 1;
                editFile = editFile.Replace("<HANDLE_END_2>", handle.ToString());
                // Placeholders left over after the last component are cleared or closed with "}".
                editFile = editFile.Replace("<CRUID>", "");
                editFile = editFile.Replace("<COMP_A>", "}");
                editFile = editFile.Replace("<COMP_B>", "}");
            }
        }
    }
}
