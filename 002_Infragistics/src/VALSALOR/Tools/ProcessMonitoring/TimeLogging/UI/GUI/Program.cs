using System;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
    /// <summary>
    /// the main class
    /// </summary>
    public class Program :IProgram
    {
        #region fields
        /// <summary>
        /// The logger is supplied from outside and is only passed on to the interface logic, not
        /// used directly here.
        /// </summary>
        readonly private IProcessTimeLogger processTimeLogger;
        #endregion fields

        #region ctor/dtor

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="processTimeLogger">the process time logger</param>
        public Program(IProcessTimeLogger processTimeLogger)
        {
            this.processTimeLogger = processTimeLogger;
        }

        #endregion ctor/dtor

        #region IProgram implementation

        /// <summary>
        /// Run main form
        /// </summary>
        /// <param name="args">commandline arguments</param>
        public void Run(String[] args)
        {
            // parse comandline args
            CommandlineArguments clArgs = CommandlineArguments.Parse(args);
            // If the arguments cannot be parsed (null) or help is requested, only the help window
            // runs, and the logger is never used.
            if ((clArgs == null) || (clArgs.Help == true))
            {
                // Application.Run blocks until the help window closes, then Run returns without
                // creating the main window.
                System.Windows.Forms.Application.Run(new HelpScreen());
                return;
            }

            // create main form
            MainForm mainForm = new MainForm();

            // create the logic
            new UserInterfaceLogic(mainForm, clArgs, processTimeLogger);

            // run application
            System.Windows.Forms.Application.Run(mainForm);
        } // Run

        #endregion IProgram implementation

    } // class Program
} // namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
