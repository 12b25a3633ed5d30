using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RentaDor.Entity;
namespace RentaDor.RentaVel
{
    // SKELETON: to be filled in by its issue.
    public class BridaliaTreeView : TreeView
    {
        public static event EventHandler<BridaliaTreeNodeArgs> OnSelectedNodeChanged;
        public event EventHandler<BridaliaTreeNodeArgs> OnTreeNodeRefreshData;
        public void AddFolderNodes(List<Model.DboMailBox> mailBoxes) { }
        public void FireSelectedNodeEvent(BridaliaTreeNodeArgs args) { OnSelectedNodeChanged?.Invoke(this, args); }
        public void RefreshNodesData() { }
    }
}
