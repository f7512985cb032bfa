/*
 * Copies two optional image lists, head then tail, into one new list and keeps each part's start
 * index, so an index from either source maps into the combined list.
 */
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    class ConcatImageList
    {
        private ImageList concatImages;
        private int headOffset, tailOffset;

        public ConcatImageList(ImageList head, ImageList tail)
        {
            concatImages = new ImageList();
            if(head != null)
            {
                headOffset = 0;
                foreach(System.Drawing.Image img in head.Images)
                    concatImages.Images.Add(img);
            }
            if(tail != null)
            {
                // With 3 head images, tail starts at 3, so tail image 1 is combined image 4; a
                // null tail leaves this at 0.
                tailOffset = concatImages.Images.Count;
                foreach (System.Drawing.Image img in tail.Images)
                    concatImages.Images.Add(img);
            }
        }
        public ImageList Images
        {
            get
            {
                return concatImages;
            }
        }
        public int HeadOffset
        {
            get
            {
                return headOffset;
            }
        }
        public int TailOffset
        {
            get
            {
                return tailOffset;
            }
        }
    }
}
