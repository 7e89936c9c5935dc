/*
 * Holds four integer corner values, one per corner. Each value is read and written through a plain
 * property with no range check, so negative or large values are stored as given.
 */
namespace ZensaLor.Common.Controls
{
    public class ButtonRadius
    {
        #region [ // Constructor // ]

        /// <summary>
        /// Sets every corner to 0, the same value the fields already hold by default, so a new
        /// instance starts with all four corners at 0.
        /// </summary>
        public ButtonRadius()
        {
            BottomRight = 0;
            BottomLeft = 0;
            TopRight = 0;
            TopLeft = 0;
        }

        #endregion

        #region [ // // ]

        private int m_topLeft;

        private int m_topRight;

        private int m_bottomLeft;

        private int m_bottomRight;

        public int TopLeft
        {
            get { return m_topLeft; }
            set { m_topLeft = value; }
        }

        public int TopRight
        {
            get { return m_topRight; }
            set { m_topRight = value; }
        }

        public int BottomLeft
        {
            get { return m_bottomLeft; }
            set { m_bottomLeft = value; }
        }

        public int BottomRight
        {
            get { return m_bottomRight; }
            set { m_bottomRight = value; }
        }

        #endregion
    }
}
