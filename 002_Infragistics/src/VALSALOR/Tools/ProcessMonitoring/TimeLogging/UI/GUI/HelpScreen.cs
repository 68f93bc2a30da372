using System.Windows.Forms;


namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
    /// <summary>
    /// is the help screen
    /// </summary>
    public partial class HelpScreen : Form
    {
        #region ctor/dtor
        /// <summary>
        /// CTOR of class
        /// </summary>
        public HelpScreen()
        {
            // The help window needs no extra setup and only shows what the designer lays out.
            InitializeComponent();
        }
        #endregion

    } // class HelpScreen
} // namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
