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
            InitializeComponent();

            Assembly assembly = typeof(frmAboutBox).Assembly;

            AssemblyProductAttribute product = getAttribute<AssemblyProductAttribute>(assembly);
            AssemblyCopyrightAttribute copyright = getAttribute<AssemblyCopyrightAttribute>(assembly);
            AssemblyDescriptionAttribute description = getAttribute<AssemblyDescriptionAttribute>(assembly);

            string productName = product != null ? product.Product : assembly.GetName().Name;

            this.Text = "About " + productName;
            this.lblProductName.Text = productName;
            this.lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.lblCopyright.Text = copyright != null ? copyright.Copyright : "";
            this.txtDescription.Text = description != null ? description.Description : "";
        }

        private static T getAttribute<T>(Assembly assembly) where T : Attribute
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
            return attributes.Length > 0 ? (T)attributes[0] : null;
        }
    }
}
