using System.ComponentModel;

namespace ZensaLor.Views.Statistics
{
    public class HL7StatisticsItem
    {
        private string _path;
        private int _count;
        private double _percent;
        private string _size;
        private string _description;
        private string _sample;
        private string _repetition;
        private string _optionality;
        private string _max;
        private string _item;
        private string _table;

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Gets or sets the percent.
        /// </summary>
        /// <value>
        /// The percent.
        /// </value>
        public double Percent
        {
            get { return _percent; }
            set { _percent = value; }
        }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public string Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the sample.
        /// </summary>
        /// <value>
        /// The sample.
        /// </value>
        public string Sample
        {
            get { return _sample; }
            set { _sample = value; }
        }

        /// <summary>
        /// Gets or sets the repetition.
        /// </summary>
        /// <value>
        /// The repetition.
        /// </value>
        public string Repetition
        {
            get { return _repetition; }
            set { _repetition = value; }
        }

        /// <summary>
        /// Gets or sets the optionality.
        /// </summary>
        /// <value>
        /// The optionality.
        /// </value>
        public string Optionality
        {
            get { return _optionality; }
            set { _optionality = value; }
        }

        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        public string Max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Gets or sets the item.
        /// </summary>
        /// <value>
        /// The item.
        /// </value>
        public string Item
        {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// Gets or sets the table.
        /// </summary>
        /// <value>
        /// The table.
        /// </value>
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }



    }
}
