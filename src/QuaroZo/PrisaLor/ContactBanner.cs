using System.Windows.Forms;
using QuaroZo.Lizenz;

namespace QuaroZo.PrisaLor
{
    /// <summary>
    /// Banner with the vendor's contact text in the host's language.
    /// </summary>
    public partial class ContactBanner : UserControl
    {
        public ContactBanner()
        {
            InitializeComponent();
            // Sprache kommt aus LanguageHandling
            this.lblContact.Text = CommonRes.ContactText;
        }
    }
}
