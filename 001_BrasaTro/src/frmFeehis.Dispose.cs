using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using DevComponents.DotNetBar;


namespace BrasaTro
{
    public partial class frmFeehis : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// components is disposed only on the disposing path. The base form then runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
