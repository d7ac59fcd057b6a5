/*
 * Fills the About dialog from attributes of the assembly that holds frmAboutBox, once
 * InitializeComponent has built the controls.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    /// <summary>
    /// Shows the program's name, version, copyright and description from the assembly's
    /// attributes.
    /// </summary>
    public partial class frmAboutBox : System.Windows.Forms.Form
    {
        public frmAboutBox()
        {
            // Runs first because it creates the labels and text box that the lines below fill.
            InitializeComponent();

            Assembly assembly = typeof(frmAboutBox).Assembly;

            // Read once and used for both the window title and the name label.
            string productName = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

            this.Text = "About " + productName;
            this.lblProductName.Text = productName;
            this.lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.lblCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            this.txtDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }
    }
}
