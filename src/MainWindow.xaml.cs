/*
 * Main window of a WPF tool that builds command lines and runs them through cmd.exe. The
 * constructor fills chunk masks, loads the saved tool path, mesh folder, author name and option
 * checkboxes from application settings, then starts a fresh project through the New Project button
 * handler. Counts, flags, paths and item details live in fields shared by the window's methods,
 * next to lists of mesh, appearance, chunk mask and shadow values for each gender and view.
 * RunCommandAndWait reads whatever is in cmdLine, so cmdLine has to be set before each call.
 */
#nullable disable
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;

namespace EasyItemAdditions
{
    public partial class MainWindow : Window
    {
        int createEntCount, meshCount, hairCount, hairCount_F, hairCount_M;
        int currentHair;
        int entStartIndex, entityNum, meshNum;
        int numType, currentPartialHair_F, currentPartialHair_M;

        /// <summary>
        /// Starts true so the window opens in the new-project state that the constructor's last
        /// step sets up.
        /// </summary>
        bool newProject = true;
        bool pathsAreSet, noErrors, creationConfirmed, foundFile;
        bool editMode, editModeMesh, editRecreateEnt, isTPP, isFPP;
        bool create_TPP_F, create_FPP_F, create_FPP_Hidden_F, create_Partial_F, create_PartialFPP_F, create_Hair_F, create_HairCustom_F, mesh_Hair_F, add_Overrides_F;
        bool create_TPP_M, create_FPP_M, create_FPP_Hidden_M, create_Partial_M, create_PartialFPP_M, create_Hair_M, create_HairCustom_M, mesh_Hair_M, add_Overrides_M;

        /// <summary>
        /// TrimEnd drops every trailing backslash, so "C:\Tools\" becomes "C:\Tools" and joins that
        /// add "\\" do not produce a doubled separator.
        /// </summary>
        string exePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
        string wkit, cmdLine, editFile, currentItem, projectFile, gamePath, previousIconPath;
        string filePath, fileName, gender, ent_Path, icon_Path;
        string path_G_ENT, path_G_APP, path_ENT, path_Icons, path_CSV, path_JSON;
        string itemType, itemQuality, itemLocName, itemLocDesc, iconPath, iconSlot, vendorsName, vendorsNum, visualTags_F, visualTags_M;

        List<string> deleteItems = new List<string>();

        /// <summary>
        /// The lst_Create lists use the same seven suffixes as the TPP groups below; the FPP,
        /// Partial and PartialFPP groups keep only mesh path, appearance name, chunk mask and
        /// cast-shadow values.
        /// </summary>
        List<string> lst_Create_MeshPath = new List<string>();
        List<string> lst_Create_AppName = new List<string>();
        List<string> lst_Create_ChunkMask = new List<string>();
        List<string> lst_Create_CastShadows = new List<string>();
        List<string> lst_Create_IsHair = new List<string>();
        List<string> lst_Create_RigPath = new List<string>();
        List<string> lst_Create_AnimPath = new List<string>();

        List<string> lst_F_TPP_MeshPath = new List<string>();
        List<string> lst_F_TPP_AppName = new List<string>();
        List<string> lst_F_TPP_ChunkMask = new List<string>();
        List<string> lst_F_TPP_CastShadows = new List<string>();
        List<string> lst_F_TPP_IsHair = new List<string>();
        List<string> lst_F_TPP_RigPath = new List<string>();
        List<string> lst_F_TPP_AnimPath = new List<string>();

        List<string> lst_F_FPP_MeshPath = new List<string>();
        List<string> lst_F_FPP_AppName = new List<string>();
        List<string> lst_F_FPP_ChunkMask = new List<string>();
        List<string> lst_F_FPP_CastShadows = new List<string>();

        List<string> lst_F_Partial_MeshPath = new List<string>();
        List<string> lst_F_Partial_AppName = new List<string>();
        List<string> lst_F_Partial_ChunkMask = new List<string>();
        List<string> lst_F_Partial_CastShadows = new List<string>();

        List<string> lst_F_PartialFPP_MeshPath = new List<string>();
        List<string> lst_F_PartialFPP_AppName = new List<string>();
        List<string> lst_F_PartialFPP_ChunkMask = new List<string>();
        List<string> lst_F_PartialFPP_CastShadows = new List<string>();

        /// <summary>
        /// The M groups mirror the F groups field for field, so any change to one gender's lists
        /// needs the same change to the other's.
        /// </summary>
        List<string> lst_M_TPP_MeshPath = new List<string>();
        List<string> lst_M_TPP_AppName = new List<string>();
        List<string> lst_M_TPP_ChunkMask = new List<string>();
        List<string> lst_M_TPP_CastShadows = new List<string>();
        List<string> lst_M_TPP_IsHair = new List<string>();
        List<string> lst_M_TPP_RigPath = new List<string>();
        List<string> lst_M_TPP_AnimPath = new List<string>();

        List<string> lst_M_FPP_MeshPath = new List<string>();
        List<string> lst_M_FPP_AppName = new List<string>();
        List<string> lst_M_FPP_ChunkMask = new List<string>();
        List<string> lst_M_FPP_CastShadows = new List<string>();

        List<string> lst_M_Partial_MeshPath = new List<string>();
        List<string> lst_M_Partial_AppName = new List<string>();
        List<string> lst_M_Partial_ChunkMask = new List<string>();
        List<string> lst_M_Partial_CastShadows = new List<string>();

        List<string> lst_M_PartialFPP_MeshPath = new List<string>();
        List<string> lst_M_PartialFPP_AppName = new List<string>();
        List<string> lst_M_PartialFPP_ChunkMask = new List<string>();
        List<string> lst_M_PartialFPP_CastShadows = new List<string>();

        public MainWindow()
        {
            InitializeComponent();
            Fill_ChunkMasks();

            // Controls are loaded from the stored settings before the new-project handler runs, so
            // that handler already sees the saved tool path and options.
            txtWkitPath.Text = Settings.Default.WkitLocation;
            txtMeshes.Text = Settings.Default.Meshes;
            txtAuthorID.Text = Settings.Default.AuthorName;
            checkAutosave.IsChecked = Settings.Default.Autosave;
            checkConfirmCreation.IsChecked = Settings.Default.ConfirmCreate;
            checkConfirmInstall.IsChecked = Settings.Default.ConfirmInstall;
            checkConfirmEdit.IsChecked = Settings.Default.ConfirmEdit;
            checkConfirmDelete.IsChecked = Settings.Default.ConfirmDelete;
            checkPackingFolder.IsChecked = Settings.Default.PackingFolder;
            checkRemoveSerialized.IsChecked = Settings.Default.RemoveSerialized;
            checkRedmod.IsChecked = Settings.Default.RedMOD;
            checkRunAndWait.IsChecked = Settings.Default.RunAndWait;
            checkRunFromBatch.IsChecked = Settings.Default.RunFromBatch;

            // The handler is called directly with null event args, so it runs here without a
            // RoutedEventArgs.
            BtnNewProject_Click(btnNewProject, null);
        }

        // Runs cmdLine without a window. A command run from the batch file is always waited for:
        // the next command rewrites that file and each operation deletes it when it ends.
        private void RunCommandAndWait(bool wait)
        {
            // By default the stored command line is run as it is.
            string command = cmdLine;
            // IsChecked is a nullable bool, so an indeterminate checkbox counts as unchecked here.
            if (checkRunFromBatch.IsChecked == true)
            {
                // The batch file takes the project's name in the project folder and is overwritten
                // on each run.
                File.WriteAllText(projectPath + "\\" + fileNameProject + ".cmd", cmdLine);
                // The path is quoted so spaces in the project folder do not split it into separate
                // arguments.
                command = "\"" + projectPath + "\\" + fileNameProject + ".cmd\"";
                wait = true;
            }
            // With /c, cmd runs the string and exits; the outer quote pair is the one cmd strips,
            // so a batch path gives /c ""...\name.cmd"" and stays quoted inside.
            ProcessStartInfo startInfo = new ProcessStartInfo("cmd.exe", "/c \"" + command + "\"");
            startInfo.CreateNoWindow = true;
            // CreateNoWindow only takes effect when UseShellExecute is false.
            startInfo.UseShellExecute = false;
            Process process = Process.Start(startInfo);
            // When wait is false the method returns at once and the process keeps running on its
            // own.
            if (wait)
            {
                process.WaitForExit();
            }
        }
    }
}
