using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Modules;

namespace miroTra.Tools
{
    /// <summary>
    /// The wizard page of a new installation: one check box for each module that may be installed.
    /// </summary>
    public class PanelModulesSelector : StepFlowPanel
    {
        public IEnumerable<ModuleID> Modules
        {
            get { return Controls.OfType<CheckBox>().Select(c => (ModuleID)c.Tag); }
        }

        public void ClearModules()
        {
            Controls.Clear();
        }

        public void AddModule(ModuleID module)
        {
            Controls.Add(new CheckBox { Text = module.FriendlyName, Tag = module, AutoSize = true });
        }

        public bool IsSelected(ModuleID module)
        {
            return Controls.OfType<CheckBox>().Any(c => c.Tag == module && c.Checked);
        }
    }
}
