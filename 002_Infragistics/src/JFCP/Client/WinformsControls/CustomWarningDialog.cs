/*
 * A dialog that shows a warning or exception message with an image and, for exceptions, a details
 * pane that can be toggled open and shut. SetException fills in the message, flattens the
 * exception and its inner exceptions into a list of key/value contracts, and attaches a click
 * handler to the details button. On each click the handler reads m_exceptionTextbox.Visible to
 * decide whether to expand or collapse. On expand it SOAP-serializes the list into that text box
 * and enlarges the form; on collapse it shrinks the form. It then flips the button label and the
 * text box visibility.
 */
#region Using Directives

using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using JFCommon.DataContract;
using System.Runtime.Serialization;
using JFCommon.ServiceContracts;

#endregion

namespace JFCP.Client.WinformsControls
{
    /// <summary>
    /// Interface for infragistics internal dialog box
    /// Custom Dialog box for exception handler
    /// </summary>
    public partial class CustomWarningDialog : Form
    {
        #region Public Enum

        /// <summary>
        /// Buttons returned on click
        /// </summary>
        public enum DialogResult
        {
            /// <summary>
            ///button for close
            /// </summary>
            CLOSE,

            /// <summary>
            /// button for don't show again
            /// </summary>
            DONT_SHOW_AGAIN
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CustomWarningDialog()
        {
            this.InitializeComponent();
  
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the exception details and image in the dialog box
        /// </summary>
        /// <param name="exceptionMessage">Message to display in the dialog box</param>
        /// <param name="image">image</param>
        /// <param name="bException">mark if this is an exception or warning</param>
        /// <param name="exceptionDetail">Exception</param>
        public void SetException(string exceptionMessage, System.Drawing.Image image, bool bException, Exception exceptionDetail)
        {
            // For warnings the details button is hidden, so the handler added below cannot be
            // reached by clicking it.
            if (bException)
            {

                this.m_messageTextbox.Text = "Last Logged Exception: " + exceptionMessage;
            }
            else
            {
                this.m_detailsBtn.Visible = false;
                this.m_messageTextbox.Text = exceptionMessage;
            }
            // Each exception in the chain adds five entries: an empty contract that leads the
            // group, then message, stack trace, source and location. An exception with one inner
            // exception gives ten entries.
            List<AbstractDataContract> exceptionDataContractList = new List<AbstractDataContract>();
            int index = 1;
            while (exceptionDetail != null)
            {
                exceptionDataContractList.Add(new AbstractDataContract());
                exceptionDataContractList.Add(new AbstractDataContract { Key = SqlConstants.EXCEPTION_MESSAGE, Value = exceptionDetail.Message });
                exceptionDataContractList.Add(new AbstractDataContract { Key = SqlConstants.EXCEPTION_STACK_TRACE, Value = exceptionDetail.StackTrace });
                exceptionDataContractList.Add(new AbstractDataContract { Key = SqlConstants.EXCEPTION_SOURCE, Value = exceptionDetail.Source });
                // TargetSite can be null, for example on an exception that was never thrown, so
                // the location value is null then.
                exceptionDataContractList.Add(new AbstractDataContract { Key = SqlConstants.EXCEPTION_LOCATION, Value = exceptionDetail.TargetSite != null ? exceptionDetail.TargetSite.Module.FullyQualifiedName : null });
                // Following InnerException walks the chain until it reaches null, which ends the
                // loop.
                exceptionDetail = exceptionDetail.InnerException;
                index++;
            }
            this.m_pictureBoxDexceptionImage.Image = image;
            // The lambda captures the list built above, so the details show the chain as it was
            // when SetException ran.
            this.m_detailsBtn.Click += (s, e) =>
            {
                this.m_exceptionTextbox.Text = string.Empty;

                // A hidden text box means the pane is collapsed, so this click expands it.
                if (this.m_exceptionTextbox.Visible == false)
                {
                    Stream memoryStream = null;
                    StreamReader streamReader = null;
                    try
                    {
                        memoryStream = new MemoryStream();
                        SoapFormatter formatter = new SoapFormatter();
                        formatter.Serialize(memoryStream, exceptionDataContractList.ToArray());
                        // The stream must be rewound before reading, or the reader starts at the
                        // end and returns an empty string.
                        memoryStream.Position = 0;
                        streamReader = new StreamReader(memoryStream);
                        this.m_exceptionTextbox.Text = streamReader.ReadToEnd();

                        // The form only grows to 1000 by 350 when serialization succeeded.
                        this.Size = new System.Drawing.Size(1000, 350);
                    }
                    catch (SerializationException de)
                    {
                        // On failure the text box stays empty, but the label and visibility toggle
                        // below still run.
                        MessageBox.Show(this, "Error View Exception details" + de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "Error View Exception details" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Each stream is closed only if it was created before any failure.
                        if (memoryStream != null)
                        {
                            memoryStream.Close();
                        }

                        if (streamReader != null)
                        {
                            streamReader.Close();
                        }
                    }
                }
                else
                {
                    // This label is overwritten straight away by the toggle on the next line after
                    // the if/else. After that toggle, a collapse ends with "See Error Details
                    // >>".
                    this.m_detailsBtn.Text = "Hide Error Details <<";
                    // Collapsing sets the height back to 200 but keeps the 1000 width set on
                    // expand.
                    this.Size = new System.Drawing.Size(1000, 200);
                }

                // The label is chosen by comparing against the collapsed text, so it alternates on
                // every click.
                this.m_detailsBtn.Text = this.m_detailsBtn.Text == "See Error Details >>" ? "Hide Error Details <<" : "See Error Details >>";
                // Flipping visibility here is what selects the branch on the next click.
                this.m_exceptionTextbox.Visible = !this.m_exceptionTextbox.Visible;
            };
        }

        #endregion
    }
}
