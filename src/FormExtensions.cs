/*
 * Stores and restores a form's window state, position and size in the application Settings. The
 * keys are the form's Name plus Location, Size or WindowState, so those settings must be defined
 * for each form that uses these methods.
 */
using System;
using System.Windows.Forms;
using KeyManager.Properties;

namespace KeyManager {
    public static class FormExtensions {
        public static void SaveFormSizeAndLocation(this Form form) {
            Settings settings = Settings.Default;

            // Bounds are stored only in the normal state, so a maximized or minimized window keeps
            // its last restored position and size.
            if(form.WindowState == FormWindowState.Normal) {
                string locationKey = form.Name + "Location";
                settings[locationKey] = form.Location;

                string sizeKey = form.Name + "Size";
                settings[sizeKey] = form.Size;
            }

            string value = Enum.GetName(typeof(FormWindowState), form.WindowState);
            string windowStateKey = form.Name + "WindowState";
            settings[windowStateKey] = value;

            settings.Save();
        }

        public static void LoadFormSizeAndLocation(this Form form) {
            Settings settings = Settings.Default;

            string windowStateKey = form.Name + "WindowState";
            string value = settings[windowStateKey].ToString();
            form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), value);

            if(form.WindowState != FormWindowState.Normal) return;

            string locationKey = form.Name + "Location";
            System.Drawing.Point location = (System.Drawing.Point)settings[locationKey];

            // A zero point is treated as never saved, so the form keeps its default position. A
            // saved size is applied only when both dimensions are nonzero.
            if((location.X != 0) || (location.Y != 0)) {
                form.Location = location;
            }

            string sizeKey = form.Name + "Size";
            System.Drawing.Size size = (System.Drawing.Size)settings[sizeKey];

            if((size.Width != 0) && (size.Height != 0)) {
                form.Size = size;
            }
        }
    }
}
