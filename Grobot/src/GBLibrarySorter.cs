using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace Grobot {
	// This logic sets the directory sorting convention. Directories and files are kept
	// apart from each other, and each group is sorted by name. It is assumed that only
	// directories and files will be put into this tree view.
    public class GBLibrarySorter :IComparer {

        #region IComparer Members

        /// <summary>
        /// Since we only add either directories or files, directories and files are
        /// sorted apart from each other. The call to the compare functions forces the
        /// tree to sort the new nodes
        /// </summary>
        public virtual int Compare(object x, object y) {
            TreeNode tx = (TreeNode)x;
            TreeNode ty = (TreeNode)y;
            // Nodes whose tags are not both strings compare equal and keep no defined order.
            if(tx.Tag is string && ty.Tag is string) {
                // Each comparison queries the file system, so a path that vanished while sorting
                // is treated as a file.
                if(Directory.Exists((string)tx.Tag) == true) {
                    if(Directory.Exists((string)ty.Tag) == false) { // < 0 - less than if first is less
                        // A directory sorts after a file here, so files come before directories in
                        // the tree.
                        return 1;
                    } else {    // only sort text on dir to dir comparison
                        // Names are compared only within the same kind, using culture-sensitive,
                        // case-sensitive comparison.
                        return String.Compare(tx.Text, ty.Text);
                    }
                } else {
                    if(Directory.Exists((string)ty.Tag) == false) { // < 0 - less than if first is less
                        return (String.Compare(tx.Text, ty.Text));
                    } else {
                        return -1;
                    }
                }
            }
            return 0;
        }
        #endregion
    }
}
