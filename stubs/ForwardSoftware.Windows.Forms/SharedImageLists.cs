// Replacement for the outside library ForwardSoftware.Windows.Forms (not served by any registry):
// the shared image lists component, with the members the program calls. The images themselves
// are missing art, so the lists are blank.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ForwardSoftware.Windows.Forms
{
    public class SharedImageLists : Component
    {
        public SharedImageLists()
        {
        }

        public SharedImageLists(IContainer container)
        {
            container?.Add(this);
        }

        public ImageList BaseImageListSmall { get; } = new ImageList();

        /// <summary>
        /// A copy of the image list, owned by the container.
        /// </summary>
        public ImageList NewImageList(IContainer container, ImageList source)
        {
            ImageList list = new ImageList { ImageSize = source.ImageSize, ColorDepth = source.ColorDepth };
            foreach (Image image in source.Images)
            {
                list.Images.Add(image);
            }
            container?.Add(list);
            return list;
        }
    }
}
