#nullable disable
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

        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
