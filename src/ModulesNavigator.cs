/*
 * Switches the main window between modules when a navigation group is chosen. Each group's Tag
 * holds a NavBarGroupTagObject: its Name selects the ribbon pages to show, and its ModuleType is
 * instantiated on first use and cached in Module. ChangeGroup then hides every visible module in
 * the panel and shows, reloads and displays the chosen one. ReloadAllViews and CurrentModule work
 * over the same panel.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.Utils.Menu;
using Form = System.Windows.Forms.Form;

namespace KeyManager {
    public class ModulesNavigator {
        readonly RibbonControl ribbon;
        readonly PanelControl panel;

        public ModulesNavigator(RibbonControl ribbon, PanelControl panel) {
            this.ribbon = ribbon;
            this.panel = panel;
        }

        public void ChangeGroup(NavBarGroup group, object moduleData) {
            NavBarGroupTagObject groupObject = group.Tag as NavBarGroupTagObject;
            Debug.Assert(groupObject != null, "groupObject != null");

            // Skrýt objekty ve stavovém řádku a nalezení (a uložení) prvního objektu odpovídajícímu skupine.
            List<RibbonPage> showPages = new List<RibbonPage>();
            RibbonPage firstPage = null;

            foreach(RibbonPage page in ribbon.Pages) {
                // Pages whose Tag is null or empty belong to no group and keep their visibility;
                // string.Format turns a null Tag into an empty string.
                if(string.IsNullOrEmpty(string.Format("{0}", page.Tag))) continue;

                // True only when the Tag is a string equal to the group name.
                bool show = groupObject.Name.Equals(page.Tag);
                page.Visible = false;

                if(show) {
                    showPages.Add(page);

                    if(firstPage == null) {
                        firstPage = page;
                    }
                }
            }

            // Inicializace modulu, pokud ještě není inicializovaný.
            bool moduleIsEmpty = groupObject.Module == null;

            if(moduleIsEmpty) {
                // Shows the wait form only if none is already active.
                if(DevExpress.XtraSplashScreen.SplashScreenManager.Default == null) {
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(ribbon.FindForm(), typeof(Forms.WaitForm), false, true);
                }

                // The module type needs a public parameterless constructor.
                ConstructorInfo constructorInfo = groupObject.ModuleType.GetConstructor(Type.EmptyTypes);

                if(constructorInfo != null) {
                    groupObject.Module = constructorInfo.Invoke(null) as BaseModule;
                    groupObject.Module.InitializeModule(ribbon, moduleData);
                }

                if(DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) {
                    Form formData = moduleData as Form;
                    if(formData != null) {
                        if(DevExpress.XtraSplashScreen.SplashScreenManager.FormInPendingState) {
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        else {
                            // When the module data is a form, the wait form closes after a 500 ms
                            // delay with that form passed as its parent. If the wait form is still
                            // pending, it closes at once instead.
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false, 500, formData); 
                        }
                    }
                    else {
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                }
            }

            // Zpřístupnit objekty stavového řádku a aktivovata první stránku.
            foreach(RibbonPage page in showPages) {
                page.Visible = true;
            }

            ribbon.SelectedPage = firstPage;

            // Skrýt všechny moduly.
            foreach(BaseModule module in panel.Controls) {
                // The enclosing loop casts every panel control to BaseModule, so the panel must
                // hold only modules. HideModule runs before each visible module is hidden.
                if(module.Visible) {
                    module.HideModule();
                    module.Visible = false;
                }
            }

            if(moduleIsEmpty == true) {
                // A new module is added hidden and docked to fill the panel before it is shown.
                groupObject.Module.Visible = false;
                panel.Controls.Add(groupObject.Module);
                groupObject.Module.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            groupObject.Module.Visible = true;
            groupObject.Module.Reload(null, null);
            // This runs after Reload and after the module is in the panel, so OwnerForm resolves
            // and the info display shows the freshly loaded count. firstShow is true only on the
            // call that created the module.
            groupObject.Module.ShowModule(moduleIsEmpty);
        }

        /// <summary>
        /// Načte data do všech views.
        /// </summary>
        public void ReloadAllViews() {
            // The type check skips any control that is not a module.
            foreach(object ctrl in panel.Controls) {
                if(ctrl is BaseModule module) {
                    module.Reload(null, null);
                }
            }
        }

        public BaseModule CurrentModule {
            get {
                foreach(BaseModule module in panel.Controls) {
                    if(module.Visible) return module;
                }

                return null;
            }
        }
    }
}
