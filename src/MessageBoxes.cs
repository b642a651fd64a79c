/*
 * Thin wrappers over XtraMessageBox that always use the assembly's product name as the caption and
 * pick the icon by class. Information, Exclamation and Error show only an OK button and return
 * nothing.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace KeyManager {
    public static class Information {
        public static void Show(IWin32Window owner, string text) {
            XtraMessageBox.Show(owner, text, AssemblyAccessor.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static class Exclamation {
        public static void Show(IWin32Window owner, string text) {
            XtraMessageBox.Show(owner, text, AssemblyAccessor.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    public static class Error {
        public static void Show(IWin32Window owner, string text) {
            XtraMessageBox.Show(owner, text, AssemblyAccessor.AssemblyProduct, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Returns the user's choice. This overload offers Yes, No and Cancel, so callers must handle
    /// Cancel as well; the overload below lets the caller choose the buttons.
    /// </summary>
    public static class Question {
        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text) {
            return XtraMessageBox.Show(owner, text, KeyManager.AssemblyAccessor.AssemblyProduct, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
        }

        public static System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, System.Windows.Forms.MessageBoxButtons buttons) {
            return XtraMessageBox.Show(owner, text, KeyManager.AssemblyAccessor.AssemblyProduct, buttons, System.Windows.Forms.MessageBoxIcon.Question);
        }
    }
}
