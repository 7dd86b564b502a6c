// Stand-in for SharpLibrary.WinControls' ImageListEx: an image list whose Images.Add returns
// the index of the image added.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class ImageListEx : Component
    {
        private ImageList m_imageList = new ImageList();
        private ImageCollection m_images;

        public ImageListEx()
        {
            m_images = new ImageCollection(m_imageList);
        }

        public Size ImageSize
        {
            get { return m_imageList.ImageSize; }
            set { m_imageList.ImageSize = value; }
        }

        public ImageCollection Images
        {
            get { return m_images; }
        }

        /// <summary>
        /// The Windows Forms image list that holds the images, for the controls that show them.
        /// </summary>
        public ImageList ImageList
        {
            get { return m_imageList; }
        }

        public class ImageCollection
        {
            private ImageList m_imageList;

            internal ImageCollection(ImageList imageList)
            {
                m_imageList = imageList;
            }

            public int Count
            {
                get { return m_imageList.Images.Count; }
            }

            public int Add(Image image)
            {
                m_imageList.Images.Add(image);
                return m_imageList.Images.Count - 1;
            }
        }
    }
}
