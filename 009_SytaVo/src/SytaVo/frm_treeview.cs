using System.Collections.Generic;
using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// A dialog that picks one item of a tree: items are added with their value and the value of
    /// their parent (null for a top item, or a parent not added); OK gives SelectedItem.
    /// </summary>
    public class frm_treeview : Form
    {
        private readonly TreeView _drzewo = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly Dictionary<object, TreeNode> _wezly = new Dictionary<object, TreeNode>();
        private readonly List<KeyValuePair<TreeNode, object>> _rodzice = new List<KeyValuePair<TreeNode, object>>();

        public object SelectedItem { get { return _drzewo.SelectedNode != null ? _drzewo.SelectedNode.Tag : null; } }

        public frm_treeview(string tytul)
        {
            Text = tytul;
            StartPosition = FormStartPosition.CenterParent;
            Width = 360;
            var przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "Wybierz" };
            ok.Click += (s, e) => { if (SelectedItem != null) { DialogResult = DialogResult.OK; Close(); } };
            _drzewo.NodeMouseDoubleClick += (s, e) => ok.PerformClick();
            przyciski.Controls.Add(anuluj);
            przyciski.Controls.Add(ok);
            Controls.Add(_drzewo);
            Controls.Add(przyciski);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        public void AddItem(string tekst, object wartosc, object wartosc_nad)
        {
            var wezel = new TreeNode(tekst) { Tag = wartosc };
            _wezly[wartosc] = wezel;
            _rodzice.Add(new KeyValuePair<TreeNode, object>(wezel, wartosc_nad));
        }

        /// <summary>The tree is built when shown, so items may come in any order.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            TreeNode nad;
            foreach (var p in _rodzice)
                if (p.Value != null && _wezly.TryGetValue(p.Value, out nad) && nad != p.Key)
                    nad.Nodes.Add(p.Key);
                else
                    _drzewo.Nodes.Add(p.Key);
            _drzewo.ExpandAll();
            base.OnLoad(e);
        }
    }
}
