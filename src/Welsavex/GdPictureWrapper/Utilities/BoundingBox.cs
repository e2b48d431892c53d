/*
 * Carries a rectangle as left, top, width and height integers, with a fixed-format text form from
 * ToString.
 */
namespace Welsavex.GdPictureWrapper.Utilities
{
    public class BoundingBox
    {
        private int left;
        private int top;
        private int width;
        private int height;
        /// <summary>
        /// Leaves every side at the int default of 0.
        /// </summary>
        public BoundingBox()
        {
        }

        /// <summary>
        /// Assigns through the properties in the order left, top, width, height, with no check on
        /// sign or size.
        /// </summary>
        public BoundingBox(int left, int top, int width, int height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }
        public int Left
        {
            get
            {
                int result = this.left;
                return result;
            }
            set
            {
                this.left = value;
            }
        }
        public int Top
        {
            get
            {
                int result = this.top;
                return result;
            }
            set
            {
                this.top = value;
            }
        }
        public int Width
        {
            get
            {
                int result = this.width;
                return result;
            }
            set
            {
                this.width = value;
            }
        }
        public int Height
        {
            get
            {
                int result = this.height;
                return result;
            }
            set
            {
                this.height = value;
            }
        }
        /// <summary>
        /// Passes the four values as format arguments 0 to 3 in the order Left, Top, Width, Height,
        /// so the placeholders in the format string decide how they appear.
        /// </summary>
        public override string ToString()
        {
            return string.Format(i.S.A.ai(1478432322), new object[]
            {
                this.Left,
                this.Top,
                this.Width,
                this.Height
            });
        }
    }
}
