// Stand-in for SharpLibrary.WinControls' TreeViewEx: a tree view that takes its images from an
// ImageListEx and can start with its root node selected.
using System;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class TreeViewEx : TreeView
    {
        private ImageListEx m_imageListEx;

        public bool StartWithRootNodeSelected { get; set; }

        public ImageListEx ImageListEx
        {
            get { return m_imageListEx; }
            set
            {
                m_imageListEx = value;
                ImageList = value != null ? value.ImageList : null;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (StartWithRootNodeSelected && Nodes.Count > 0)
                SelectedNode = Nodes[0];
        }
    }
}
